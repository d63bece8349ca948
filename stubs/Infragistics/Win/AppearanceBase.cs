// Stand-in for the missing rest of the control library: the base of appearances, a keyed set of drawing settings.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The base of appearances: a keyed set of drawing settings; unset values defer to the next appearance in resolution.</summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class AppearanceBase : KeyedSubObjectBase, ICloneable
	{
		private AppearanceData data;
		[NonSerialized]
		private object holder;
		private int internalId;
		[NonSerialized]
		private bool fontHooked;

		/// <summary>Creates an appearance.</summary>
		protected AppearanceBase()
		{
		}

		/// <summary>Creates an appearance with a key.</summary>
		protected AppearanceBase(string key) : base(key)
		{
		}

		/// <summary>The appearance whose values are read and written (a linked appearance uses its root).</summary>
		protected virtual AppearanceBase Target { get { return this; } }

		/// <summary>The holder that owns the appearance, or null.</summary>
		[Browsable(false)]
		public object Holder { get { return this.holder; } set { this.holder = value; } }

		/// <summary>The collection that holds the appearance, or null.</summary>
		[Browsable(false)]
		public AppearancesCollection Collection { get { return this.PrimaryCollection as AppearancesCollection; } }

		/// <summary>The id of the appearance in its collection (0 if none).</summary>
		[Browsable(false)]
		public int InternalID { get { return this.internalId; } }

		internal void SetInternalID(int id) { this.internalId = id; }

		/// <summary>The values as resolved data.</summary>
		[Browsable(false)]
		public AppearanceData Data { get { return this.Target.data; } }

		/// <summary>BackColor.</summary>
		public Color BackColor
		{
			get { return this.Target.data.BackColor; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackColor, value))
					return;
				target.data.BackColor = value;
				this.NotifyPropChange(AppearancePropIds.BackColor);
			}
		}

		/// <summary>True if BackColor is set.</summary>
		public bool ShouldSerializeBackColor() { return !Equals(this.BackColor, Color.Empty); }

		/// <summary>Resets BackColor.</summary>
		public void ResetBackColor() { this.BackColor = Color.Empty; }

		/// <summary>BackColor2.</summary>
		public Color BackColor2
		{
			get { return this.Target.data.BackColor2; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackColor2, value))
					return;
				target.data.BackColor2 = value;
				this.NotifyPropChange(AppearancePropIds.BackColor2);
			}
		}

		/// <summary>True if BackColor2 is set.</summary>
		public bool ShouldSerializeBackColor2() { return !Equals(this.BackColor2, Color.Empty); }

		/// <summary>Resets BackColor2.</summary>
		public void ResetBackColor2() { this.BackColor2 = Color.Empty; }

		/// <summary>BackColorDisabled.</summary>
		public Color BackColorDisabled
		{
			get { return this.Target.data.BackColorDisabled; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackColorDisabled, value))
					return;
				target.data.BackColorDisabled = value;
				this.NotifyPropChange(AppearancePropIds.BackColorDisabled);
			}
		}

		/// <summary>True if BackColorDisabled is set.</summary>
		public bool ShouldSerializeBackColorDisabled() { return !Equals(this.BackColorDisabled, Color.Empty); }

		/// <summary>Resets BackColorDisabled.</summary>
		public void ResetBackColorDisabled() { this.BackColorDisabled = Color.Empty; }

		/// <summary>BackColorDisabled2.</summary>
		public Color BackColorDisabled2
		{
			get { return this.Target.data.BackColorDisabled2; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackColorDisabled2, value))
					return;
				target.data.BackColorDisabled2 = value;
				this.NotifyPropChange(AppearancePropIds.BackColorDisabled2);
			}
		}

		/// <summary>True if BackColorDisabled2 is set.</summary>
		public bool ShouldSerializeBackColorDisabled2() { return !Equals(this.BackColorDisabled2, Color.Empty); }

		/// <summary>Resets BackColorDisabled2.</summary>
		public void ResetBackColorDisabled2() { this.BackColorDisabled2 = Color.Empty; }

		/// <summary>ForeColor.</summary>
		public Color ForeColor
		{
			get { return this.Target.data.ForeColor; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ForeColor, value))
					return;
				target.data.ForeColor = value;
				this.NotifyPropChange(AppearancePropIds.ForeColor);
			}
		}

		/// <summary>True if ForeColor is set.</summary>
		public bool ShouldSerializeForeColor() { return !Equals(this.ForeColor, Color.Empty); }

		/// <summary>Resets ForeColor.</summary>
		public void ResetForeColor() { this.ForeColor = Color.Empty; }

		/// <summary>ForeColorDisabled.</summary>
		public Color ForeColorDisabled
		{
			get { return this.Target.data.ForeColorDisabled; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ForeColorDisabled, value))
					return;
				target.data.ForeColorDisabled = value;
				this.NotifyPropChange(AppearancePropIds.ForeColorDisabled);
			}
		}

		/// <summary>True if ForeColorDisabled is set.</summary>
		public bool ShouldSerializeForeColorDisabled() { return !Equals(this.ForeColorDisabled, Color.Empty); }

		/// <summary>Resets ForeColorDisabled.</summary>
		public void ResetForeColorDisabled() { this.ForeColorDisabled = Color.Empty; }

		/// <summary>BorderColor.</summary>
		public Color BorderColor
		{
			get { return this.Target.data.BorderColor; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BorderColor, value))
					return;
				target.data.BorderColor = value;
				this.NotifyPropChange(AppearancePropIds.BorderColor);
			}
		}

		/// <summary>True if BorderColor is set.</summary>
		public bool ShouldSerializeBorderColor() { return !Equals(this.BorderColor, Color.Empty); }

		/// <summary>Resets BorderColor.</summary>
		public void ResetBorderColor() { this.BorderColor = Color.Empty; }

		/// <summary>BorderColor2.</summary>
		public Color BorderColor2
		{
			get { return this.Target.data.BorderColor2; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BorderColor2, value))
					return;
				target.data.BorderColor2 = value;
				this.NotifyPropChange(AppearancePropIds.BorderColor2);
			}
		}

		/// <summary>True if BorderColor2 is set.</summary>
		public bool ShouldSerializeBorderColor2() { return !Equals(this.BorderColor2, Color.Empty); }

		/// <summary>Resets BorderColor2.</summary>
		public void ResetBorderColor2() { this.BorderColor2 = Color.Empty; }

		/// <summary>BackGradientStyle.</summary>
		public GradientStyle BackGradientStyle
		{
			get { return this.Target.data.BackGradientStyle; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackGradientStyle, value))
					return;
				target.data.BackGradientStyle = value;
				this.NotifyPropChange(AppearancePropIds.BackGradientStyle);
			}
		}

		/// <summary>True if BackGradientStyle is set.</summary>
		public bool ShouldSerializeBackGradientStyle() { return !Equals(this.BackGradientStyle, GradientStyle.Default); }

		/// <summary>Resets BackGradientStyle.</summary>
		public void ResetBackGradientStyle() { this.BackGradientStyle = GradientStyle.Default; }

		/// <summary>BackGradientAlignment.</summary>
		public GradientAlignment BackGradientAlignment
		{
			get { return this.Target.data.BackGradientAlignment; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackGradientAlignment, value))
					return;
				target.data.BackGradientAlignment = value;
				this.NotifyPropChange(AppearancePropIds.BackGradientAlignment);
			}
		}

		/// <summary>True if BackGradientAlignment is set.</summary>
		public bool ShouldSerializeBackGradientAlignment() { return !Equals(this.BackGradientAlignment, GradientAlignment.Default); }

		/// <summary>Resets BackGradientAlignment.</summary>
		public void ResetBackGradientAlignment() { this.BackGradientAlignment = GradientAlignment.Default; }

		/// <summary>BackHatchStyle.</summary>
		public BackHatchStyle BackHatchStyle
		{
			get { return this.Target.data.BackHatchStyle; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackHatchStyle, value))
					return;
				target.data.BackHatchStyle = value;
				this.NotifyPropChange(AppearancePropIds.BackHatchStyle);
			}
		}

		/// <summary>True if BackHatchStyle is set.</summary>
		public bool ShouldSerializeBackHatchStyle() { return !Equals(this.BackHatchStyle, BackHatchStyle.Default); }

		/// <summary>Resets BackHatchStyle.</summary>
		public void ResetBackHatchStyle() { this.BackHatchStyle = BackHatchStyle.Default; }

		/// <summary>BackColorAlpha.</summary>
		public Alpha BackColorAlpha
		{
			get { return this.Target.data.BackColorAlpha; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BackColorAlpha, value))
					return;
				target.data.BackColorAlpha = value;
				this.NotifyPropChange(AppearancePropIds.BackColorAlpha);
			}
		}

		/// <summary>True if BackColorAlpha is set.</summary>
		public bool ShouldSerializeBackColorAlpha() { return !Equals(this.BackColorAlpha, Alpha.Default); }

		/// <summary>Resets BackColorAlpha.</summary>
		public void ResetBackColorAlpha() { this.BackColorAlpha = Alpha.Default; }

		/// <summary>BorderAlpha.</summary>
		public Alpha BorderAlpha
		{
			get { return this.Target.data.BorderAlpha; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.BorderAlpha, value))
					return;
				target.data.BorderAlpha = value;
				this.NotifyPropChange(AppearancePropIds.BorderAlpha);
			}
		}

		/// <summary>True if BorderAlpha is set.</summary>
		public bool ShouldSerializeBorderAlpha() { return !Equals(this.BorderAlpha, Alpha.Default); }

		/// <summary>Resets BorderAlpha.</summary>
		public void ResetBorderAlpha() { this.BorderAlpha = Alpha.Default; }

		/// <summary>ForegroundAlpha.</summary>
		public Alpha ForegroundAlpha
		{
			get { return this.Target.data.ForegroundAlpha; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ForegroundAlpha, value))
					return;
				target.data.ForegroundAlpha = value;
				this.NotifyPropChange(AppearancePropIds.ForegroundAlpha);
			}
		}

		/// <summary>True if ForegroundAlpha is set.</summary>
		public bool ShouldSerializeForegroundAlpha() { return !Equals(this.ForegroundAlpha, Alpha.Default); }

		/// <summary>Resets ForegroundAlpha.</summary>
		public void ResetForegroundAlpha() { this.ForegroundAlpha = Alpha.Default; }

		/// <summary>ImageAlpha.</summary>
		public Alpha ImageAlpha
		{
			get { return this.Target.data.ImageAlpha; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageAlpha, value))
					return;
				target.data.ImageAlpha = value;
				this.NotifyPropChange(AppearancePropIds.ImageAlpha);
			}
		}

		/// <summary>True if ImageAlpha is set.</summary>
		public bool ShouldSerializeImageAlpha() { return !Equals(this.ImageAlpha, Alpha.Default); }

		/// <summary>Resets ImageAlpha.</summary>
		public void ResetImageAlpha() { this.ImageAlpha = Alpha.Default; }

		/// <summary>ImageBackgroundAlpha.</summary>
		public Alpha ImageBackgroundAlpha
		{
			get { return this.Target.data.ImageBackgroundAlpha; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageBackgroundAlpha, value))
					return;
				target.data.ImageBackgroundAlpha = value;
				this.NotifyPropChange(AppearancePropIds.ImageBackgroundAlpha);
			}
		}

		/// <summary>True if ImageBackgroundAlpha is set.</summary>
		public bool ShouldSerializeImageBackgroundAlpha() { return !Equals(this.ImageBackgroundAlpha, Alpha.Default); }

		/// <summary>Resets ImageBackgroundAlpha.</summary>
		public void ResetImageBackgroundAlpha() { this.ImageBackgroundAlpha = Alpha.Default; }

		/// <summary>ThemedElementAlpha.</summary>
		public Alpha ThemedElementAlpha
		{
			get { return this.Target.data.ThemedElementAlpha; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ThemedElementAlpha, value))
					return;
				target.data.ThemedElementAlpha = value;
				this.NotifyPropChange(AppearancePropIds.ThemedElementAlpha);
			}
		}

		/// <summary>True if ThemedElementAlpha is set.</summary>
		public bool ShouldSerializeThemedElementAlpha() { return !Equals(this.ThemedElementAlpha, Alpha.Default); }

		/// <summary>Resets ThemedElementAlpha.</summary>
		public void ResetThemedElementAlpha() { this.ThemedElementAlpha = Alpha.Default; }

		/// <summary>AlphaLevel.</summary>
		public short AlphaLevel
		{
			get { return this.Target.data.AlphaLevel; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.AlphaLevel, value))
					return;
				target.data.AlphaLevel = value;
				this.NotifyPropChange(AppearancePropIds.AlphaLevel);
			}
		}

		/// <summary>True if AlphaLevel is set.</summary>
		public bool ShouldSerializeAlphaLevel() { return !Equals(this.AlphaLevel, (short)0); }

		/// <summary>Resets AlphaLevel.</summary>
		public void ResetAlphaLevel() { this.AlphaLevel = (short)0; }

		/// <summary>Image.</summary>
		public object Image
		{
			get { return this.Target.data.Image; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.Image, value))
					return;
				target.data.Image = value;
				this.NotifyPropChange(AppearancePropIds.Image);
			}
		}

		/// <summary>True if Image is set.</summary>
		public bool ShouldSerializeImage() { return !Equals(this.Image, null); }

		/// <summary>Resets Image.</summary>
		public void ResetImage() { this.Image = null; }

		/// <summary>ImageBackground.</summary>
		public Image ImageBackground
		{
			get { return this.Target.data.ImageBackground; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageBackground, value))
					return;
				target.data.ImageBackground = value;
				this.NotifyPropChange(AppearancePropIds.ImageBackground);
			}
		}

		/// <summary>True if ImageBackground is set.</summary>
		public bool ShouldSerializeImageBackground() { return !Equals(this.ImageBackground, null); }

		/// <summary>Resets ImageBackground.</summary>
		public void ResetImageBackground() { this.ImageBackground = null; }

		/// <summary>ImageBackgroundDisabled.</summary>
		public Image ImageBackgroundDisabled
		{
			get { return this.Target.data.ImageBackgroundDisabled; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageBackgroundDisabled, value))
					return;
				target.data.ImageBackgroundDisabled = value;
				this.NotifyPropChange(AppearancePropIds.ImageBackgroundDisabled);
			}
		}

		/// <summary>True if ImageBackgroundDisabled is set.</summary>
		public bool ShouldSerializeImageBackgroundDisabled() { return !Equals(this.ImageBackgroundDisabled, null); }

		/// <summary>Resets ImageBackgroundDisabled.</summary>
		public void ResetImageBackgroundDisabled() { this.ImageBackgroundDisabled = null; }

		/// <summary>ImageBackgroundStyle.</summary>
		public ImageBackgroundStyle ImageBackgroundStyle
		{
			get { return this.Target.data.ImageBackgroundStyle; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageBackgroundStyle, value))
					return;
				target.data.ImageBackgroundStyle = value;
				this.NotifyPropChange(AppearancePropIds.ImageBackgroundStyle);
			}
		}

		/// <summary>True if ImageBackgroundStyle is set.</summary>
		public bool ShouldSerializeImageBackgroundStyle() { return !Equals(this.ImageBackgroundStyle, ImageBackgroundStyle.Default); }

		/// <summary>Resets ImageBackgroundStyle.</summary>
		public void ResetImageBackgroundStyle() { this.ImageBackgroundStyle = ImageBackgroundStyle.Default; }

		/// <summary>ImageBackgroundOrigin.</summary>
		public ImageBackgroundOrigin ImageBackgroundOrigin
		{
			get { return this.Target.data.ImageBackgroundOrigin; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageBackgroundOrigin, value))
					return;
				target.data.ImageBackgroundOrigin = value;
				this.NotifyPropChange(AppearancePropIds.ImageBackgroundOrigin);
			}
		}

		/// <summary>True if ImageBackgroundOrigin is set.</summary>
		public bool ShouldSerializeImageBackgroundOrigin() { return !Equals(this.ImageBackgroundOrigin, ImageBackgroundOrigin.Default); }

		/// <summary>Resets ImageBackgroundOrigin.</summary>
		public void ResetImageBackgroundOrigin() { this.ImageBackgroundOrigin = ImageBackgroundOrigin.Default; }

		/// <summary>ImageHAlign.</summary>
		public HAlign ImageHAlign
		{
			get { return this.Target.data.ImageHAlign; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageHAlign, value))
					return;
				target.data.ImageHAlign = value;
				this.NotifyPropChange(AppearancePropIds.ImageHAlign);
			}
		}

		/// <summary>True if ImageHAlign is set.</summary>
		public bool ShouldSerializeImageHAlign() { return !Equals(this.ImageHAlign, HAlign.Default); }

		/// <summary>Resets ImageHAlign.</summary>
		public void ResetImageHAlign() { this.ImageHAlign = HAlign.Default; }

		/// <summary>ImageVAlign.</summary>
		public VAlign ImageVAlign
		{
			get { return this.Target.data.ImageVAlign; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.ImageVAlign, value))
					return;
				target.data.ImageVAlign = value;
				this.NotifyPropChange(AppearancePropIds.ImageVAlign);
			}
		}

		/// <summary>True if ImageVAlign is set.</summary>
		public bool ShouldSerializeImageVAlign() { return !Equals(this.ImageVAlign, VAlign.Default); }

		/// <summary>Resets ImageVAlign.</summary>
		public void ResetImageVAlign() { this.ImageVAlign = VAlign.Default; }

		/// <summary>TextHAlign.</summary>
		public HAlign TextHAlign
		{
			get { return this.Target.data.TextHAlign; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.TextHAlign, value))
					return;
				target.data.TextHAlign = value;
				this.NotifyPropChange(AppearancePropIds.TextHAlign);
			}
		}

		/// <summary>True if TextHAlign is set.</summary>
		public bool ShouldSerializeTextHAlign() { return !Equals(this.TextHAlign, HAlign.Default); }

		/// <summary>Resets TextHAlign.</summary>
		public void ResetTextHAlign() { this.TextHAlign = HAlign.Default; }

		/// <summary>TextVAlign.</summary>
		public VAlign TextVAlign
		{
			get { return this.Target.data.TextVAlign; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.TextVAlign, value))
					return;
				target.data.TextVAlign = value;
				this.NotifyPropChange(AppearancePropIds.TextVAlign);
			}
		}

		/// <summary>True if TextVAlign is set.</summary>
		public bool ShouldSerializeTextVAlign() { return !Equals(this.TextVAlign, VAlign.Default); }

		/// <summary>Resets TextVAlign.</summary>
		public void ResetTextVAlign() { this.TextVAlign = VAlign.Default; }

		/// <summary>TextTrimming.</summary>
		public TextTrimming TextTrimming
		{
			get { return this.Target.data.TextTrimming; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.TextTrimming, value))
					return;
				target.data.TextTrimming = value;
				this.NotifyPropChange(AppearancePropIds.TextTrimming);
			}
		}

		/// <summary>True if TextTrimming is set.</summary>
		public bool ShouldSerializeTextTrimming() { return !Equals(this.TextTrimming, TextTrimming.Default); }

		/// <summary>Resets TextTrimming.</summary>
		public void ResetTextTrimming() { this.TextTrimming = TextTrimming.Default; }

		/// <summary>Cursor.</summary>
		public Cursor Cursor
		{
			get { return this.Target.data.Cursor; }
			set
			{
				AppearanceBase target = this.Target;
				if (Equals(target.data.Cursor, value))
					return;
				target.data.Cursor = value;
				this.NotifyPropChange(AppearancePropIds.Cursor);
			}
		}

		/// <summary>True if Cursor is set.</summary>
		public bool ShouldSerializeCursor() { return !Equals(this.Cursor, null); }

		/// <summary>Resets Cursor.</summary>
		public void ResetCursor() { this.Cursor = null; }

		/// <summary>The font settings.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FontData FontData
		{
			get
			{
				AppearanceBase target = this.Target;
				FontData fontData = target.data.FontData;
				if (!target.fontHooked)
				{
					target.fontHooked = true;
					fontData.Changed += target.OnFontDataChanged;
				}
				return fontData;
			}
		}

		private void OnFontDataChanged(object sender, EventArgs e)
		{
			this.NotifyPropChange(AppearancePropIds.FontData);
		}

		/// <summary>True if font settings are made.</summary>
		public bool ShouldSerializeFontData() { return this.Target.data.HasFontData; }

		/// <summary>Clears the font settings.</summary>
		public void ResetFontData() { if (this.Target.data.HasFontData) this.FontData.Reset(); }

		/// <summary>True if font settings are made.</summary>
		[Browsable(false)]
		public bool HasFontData { get { return this.Target.data.HasFontData; } }

		/// <summary>Horizontal text alignment as text.</summary>
		[Browsable(false)]
		public string TextHAlignAsString { get { return this.TextHAlign.ToString(); } set { this.TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value); } }

		/// <summary>Vertical text alignment as text.</summary>
		[Browsable(false)]
		public string TextVAlignAsString { get { return this.TextVAlign.ToString(); } set { this.TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value); } }

		/// <summary>The flags of every value that is set.</summary>
		[Browsable(false)]
		public AppearancePropFlags NonDefaultSettings { get { return this.Target.data.NonDefaultSettings; } }

		/// <summary>True if all the given properties are set.</summary>
		public bool HasPropertyBeenSet(AppearancePropFlags flags)
		{
			return this.Target.data.HasPropertyBeenSet(flags);
		}

		/// <summary>True if any of the given properties is set.</summary>
		public bool HavePropertiesBeenSet(AppearancePropFlags flags)
		{
			return this.Target.data.HavePropertiesBeenSet(flags);
		}

		/// <summary>Copies into the data the requested values set here and not yet set there, and clears those flags from the request.</summary>
		public virtual void MergeData(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			AppearanceData source = this.Target.data;
			AppearanceData.MergeValues(ref appData, ref source, ref requestedProps);
		}

		/// <summary>The image to draw, from the image list when the image is an index or key.</summary>
		public Image GetImage(ImageList imageList)
		{
			return this.Target.data.GetImage(imageList);
		}

		/// <summary>True if any value is set.</summary>
		public override bool ShouldSerialize()
		{
			return this.NonDefaultSettings != AppearancePropFlags.None || base.ShouldSerialize();
		}

		/// <summary>Clears every value.</summary>
		public override void Reset()
		{
			AppearanceBase target = this.Target;
			bool hooked = target.fontHooked;
			FontData fontData = hooked ? target.data.FontData : null;
			target.data = new AppearanceData();
			if (hooked)
			{
				fontData.Reset();
				target.fontHooked = false;
				fontData.Changed -= target.OnFontDataChanged;
			}
			this.NotifyPropChange(AppearancePropIds.Appearance);
		}

		/// <summary>A copy of the appearance with its values.</summary>
		public virtual object Clone()
		{
			AppearanceBase copy = (AppearanceBase)this.MemberwiseClone();
			copy.ClearAllListeners();
			copy.holder = null;
			copy.fontHooked = false;
			AppearanceData d = new AppearanceData();
			AppearanceData src = this.Target.data;
			AppearancePropFlags all = AppearancePropFlags.All;
			AppearanceData.MergeValues(ref d, ref src, ref all);
			copy.data = d;
			return copy;
		}

		/// <summary>Copies the values of another appearance over this one's.</summary>
		public void Adjust(AppearanceBase source)
		{
			if (source == null)
				return;
			AppearanceData d = new AppearanceData();
			AppearanceData src = source.Data;
			AppearancePropFlags all = AppearancePropFlags.All;
			AppearanceData.MergeValues(ref d, ref src, ref all);
			this.Target.data = d;
			this.Target.fontHooked = false;
			this.NotifyPropChange(AppearancePropIds.Appearance);
		}

		/// <summary>The key, or the type name.</summary>
		public override string ToString()
		{
			return this.Key ?? this.GetType().Name;
		}
	}
}
