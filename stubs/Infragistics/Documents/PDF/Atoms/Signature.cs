// Stand-in for the missing rest of the control library: a digital signature of a PDF file.
using System;
using System.Security.Cryptography.X509Certificates;

namespace Infragistics.Documents.PDF.Atoms
{
	/// <summary>
	/// A digital signature request. Signing is not available in this engine: asking for it fails at
	/// once, so no unsigned file passes for a signed one.
	/// </summary>
	internal class Signature
	{
		/// <summary>Refuses: signing is not supported.</summary>
		public Signature( X509Certificate2 certificate, string reason, string location, string contactInfo )
		{
			throw new NotSupportedException( "Signing published documents is not supported." );
		}

		/// <summary>Applies the signature to the written file.</summary>
		public void Apply( Writer writer )
		{
			throw new NotSupportedException( "Signing published documents is not supported." );
		}
	}
}
