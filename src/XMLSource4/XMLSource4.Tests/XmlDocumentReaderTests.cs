/*
 * Builds minimal XNB files by hand in a temporary folder, then checks that ContentManager reads
 * them back as XmlSource assets through XmlDocumentReader. Each test writes its files before
 * loading, because ContentManager resolves an asset name to name.xnb in that folder.
 */
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Xunit;

namespace Barrage.Content
{
    /// <summary>
    /// Loads and unloads XmlSource assets through MonoGame's ContentManager.
    /// </summary>
    public class XmlDocumentReaderTests
    {
        private const string Pattern = "<bulletml><action label=\"top\"/></bulletml>";
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own empty folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;

        /// <summary>
        /// Writes folder/name.xnb holding the XML code for the XmlDocumentReader.
        /// </summary>
        private void Write(string name, string code)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write("XNBd\u0005\0"u8);
            // This is a placeholder for the total file size, which is patched once the length is
            // known.
            writer.Write(0);
            writer.Write7BitEncodedInt(1);
            writer.Write("Barrage.Content.XmlDocumentReader, XMLSource4");
            writer.Write(0);
            writer.Write7BitEncodedInt(0);
            // Object index 1 selects the first reader in the list, because index 0 would mean a
            // null asset.
            writer.Write7BitEncodedInt(1);
            writer.Write(code);
            // The size field follows the 6-byte header, and stream.Length counts the whole file.
            writer.Seek(6, SeekOrigin.Begin);
            writer.Write((int)stream.Length);
            File.WriteAllBytes(Path.Combine(folder, name + ".xnb"), stream.ToArray());
        }

        [Fact]
        public void LoadGivesTheStoredXml()
        {
            Write("pattern", Pattern);
            Write("empty", "");
            var content = new ContentManager(new GameServiceContainer(), folder);
            Assert.Equal(Pattern, content.Load<XmlSource>("pattern").XmlCode);
            Assert.Equal("", content.Load<XmlSource>("empty").XmlCode);
        }

        [Fact]
        public void UnloadDropsTheXml()
        {
            Write("pattern", Pattern);
            var content = new ContentManager(new GameServiceContainer(), folder);
            XmlSource source = content.Load<XmlSource>("pattern");
            content.Unload();
            // Unload is expected to clear the already-returned asset, not just drop the cache
            // entry.
            Assert.Null(source.XmlCode);
        }
    }
}
