// Stand-in for the missing rest of the control library: base of calc references that resolve names against their tree (root, children).
namespace Infragistics.Win.CalcEngine
{
	/// <summary>Base of calc references: keeps a value, finds its root and resolves reference names from the root down.</summary>
	public abstract class RefBase : IUltraCalcReference
	{
		private UltraCalcValue value = new UltraCalcValue(null);

		/// <summary>The name of the element.</summary>
		public abstract string ElementName { get; }

		/// <summary>The parent reference, null at the root.</summary>
		public abstract RefBase BaseParent { get; }

		/// <summary>The parent reference (the base parent).</summary>
		public virtual IUltraCalcReference Parent { get { return this.BaseParent; } }

		/// <summary>The absolute name: the parent's absolute name and this element name.</summary>
		public virtual string AbsoluteName
		{
			get { return this.BaseParent == null ? "//" + this.ElementName : this.BaseParent.AbsoluteName + "/" + this.ElementName; }
		}

		/// <summary>The value; keeps what is set.</summary>
		public virtual UltraCalcValue Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		/// <summary>The object the reference stands for.</summary>
		public virtual object Context
		{
			get { return null; }
		}

		/// <summary>The formula of the reference, null when it has none.</summary>
		public virtual IUltraCalcFormula Formula
		{
			get { return null; }
		}

		/// <summary>The child with the name at the index, or null.</summary>
		public virtual IUltraCalcReference FindItem(string name, int index, bool isRelative) { return null; }

		/// <summary>The child with the name at the index text, or null.</summary>
		public virtual IUltraCalcReference FindItem(string name, string index) { return null; }

		/// <summary>The child with the name, or null.</summary>
		public virtual IUltraCalcReference FindItem(string name) { return null; }

		/// <summary>The summary with the name, or null.</summary>
		public virtual IUltraCalcReference FindSummaryItem(string name) { return null; }

		/// <summary>All children with the name, or null.</summary>
		public virtual IUltraCalcReference FindAll(string name) { return null; }

		/// <summary>The topmost ancestor.</summary>
		protected virtual RefBase FindRoot()
		{
			RefBase r = this;
			while (r.BaseParent != null)
				r = r.BaseParent;
			return r;
		}

		/// <summary>Parses the name and resolves it.</summary>
		public virtual IUltraCalcReference CreateReference(string inReference)
		{
			return this.BuildReference(new RefParser(inReference), false);
		}

		/// <summary>Resolves the parsed name from the root: the first segment names the root, each next one a child.</summary>
		protected virtual IUltraCalcReference BuildReference(RefParser buildRP, bool forceDataRef)
		{
			RefBase root = this.FindRoot();
			if (buildRP.TupleCount == 0 || string.Compare(buildRP[0].Name, root.ElementName, true) != 0)
				return new UltraCalcReferenceError(buildRP.ToString(), "Could not find Reference");
			IUltraCalcReference current = root;
			for (int i = 1; i < buildRP.TupleCount && current != null; i++)
			{
				RefBase currentRef = current as RefBase;
				current = currentRef == null ? null : currentRef.FindItem(buildRP[i].Name);
			}
			return current ?? new UltraCalcReferenceError(buildRP.ToString(), "Could not find Reference");
		}

		/// <summary>The reference to use for the given side of a formula; the reference itself by default.</summary>
		public virtual IUltraCalcReference ResolveReference(IUltraCalcReference reference, ResolveReferenceType referenceType)
		{
			return reference;
		}
	}
}
