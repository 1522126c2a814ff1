using Microsoft.Xna.Framework.Content;

namespace Barrage.Content
{
    /// <summary>
    /// An XML document Reader for the Barrage.XmlSource attached to the content pipeline.
    /// </summary>
    public class XmlDocumentReader : ContentTypeReader<XmlSource>
    {
        /// <summary>
        /// Reads an XmlSource class from the content pipeline.
        /// </summary>
        /// <param name="input">The content reader which will be used.</param>
        /// <param name="existingInstance">An XmlSource instance which already exists, or is existing already.</param>
        /// <returns>A new XmlSource instance to read from based on the content file.</returns>
        protected override XmlSource Read(ContentReader input, XmlSource existingInstance)
        {
            //read the XML code from the XNB file.
            string code = input.ReadString();
            // A new XmlSource is always returned and existingInstance is never reused, so each
            // load gets its own object wrapping the XML string read from the XNB file.
            return new XmlSource(code);
        }
    }
}
