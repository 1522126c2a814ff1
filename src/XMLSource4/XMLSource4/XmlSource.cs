using System;

namespace Barrage.Content
{
	/// <summary>
	/// An XML bulletml source file which is attached to the Barrage Engine.
	/// </summary>

	public class XmlSource : IDisposable
	{
                private string xmlCode = null;

		/// <summary>
		/// Creates a new bulletml source from a string.
		/// </summary>
		/// <param name="xmlCode">The XML for your bulletml file</param>
		public XmlSource(string xmlCode)
		{
		    this.xmlCode = xmlCode;
		}

                public string XmlCode { get { return xmlCode; } }

                public void Dispose()
                {
                    // After Dispose, XmlCode returns null, so read the XML before disposing the
                    // source.
                    xmlCode = null;
                }
	}

}
