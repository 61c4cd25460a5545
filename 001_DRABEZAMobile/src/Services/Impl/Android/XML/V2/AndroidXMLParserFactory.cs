/*
 * Builds AndroidXMLParser instances from bytes, characters, strings, files and URLs by passing
 * every source to CreateParserForStream, which parses on a thread-pool thread. Because the parser
 * reads its whole input while it is being constructed, each stream has been fully consumed by the
 * time a method returns.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DRABEZA.Mobile.Services.XML;
namespace DRABEZA.Mobile.Services.Impl.Android.XML.V2
{
    /// <summary>
    /// Factory that creates XML Parsers. 
    /// </summary>
    [Preserve(AllMembers = true)]
    public class AndroidXMLParserFactory : IXMLParserFactory
    {
        public AndroidXMLParserFactory()
        {

        }


        public async Task<IXMLParser> CreateParserForBytes(byte[] bytes)
        {
            return await CreateParserForStream(new MemoryStream(bytes)).ConfigureAwait(false);
        }

        public async Task<IXMLParser> CreateParserForCharacters(char[] chars)
        {
            return await CreateParserForString(new string(chars)).ConfigureAwait(false);
        }

        public async Task<IXMLParser> CreateParserForPath(string path)
        {

            return await CreateParserForStream(File.OpenRead(path)).ConfigureAwait(false);
        }

        public async Task<IXMLParser> CreateParserForStream(Stream stream)
        {

            var task = Task.Run(() => new AndroidXMLParser(stream));

            return await task.ConfigureAwait(false);
        }


        public async Task<IXMLParser> CreateParserForString(string str)
        {
            // StreamWriter encodes as UTF-8. The writer is flushed so the bytes reach the memory
            // stream, and the stream is rewound so that parsing starts from its first byte.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);

            writer.Write(str);
            writer.Flush();

            stream.Seek(0, SeekOrigin.Begin);

            return await CreateParserForStream(stream).ConfigureAwait(false);

        }

        public async Task<IXMLParser> CreateParserForURL(string url, Encoding encoding)
        {
            using var client = new HttpClient();
            using var response = await client.GetAsync(url).ConfigureAwait(false);
            var content = response.Content;
            var responseStream = await content.ReadAsStreamAsync();

            // The caller's encoding decodes the document; a declaration of its own is made to name
            // the UTF-8 that the parser is then handed.
            var text = new StreamReader(responseStream, encoding).ReadToEnd();
            // For example, a declaration <?xml version="1.0" encoding="ISO-8859-1"?> becomes
            // encoding="UTF-8", while text with no leading declaration, or one naming no encoding,
            // passes through unchanged.
            return await CreateParserForString(Regex.Replace(text, "^(<\\?xml[^>]*encoding\\s*=\\s*[\"'])[^\"']*", "${1}UTF-8")).ConfigureAwait(false);
        }
        
        public async Task<IXMLParser> CreateParserForURL(string url)
        {
            using var client = new HttpClient();
            using var response = await client.GetAsync(url).ConfigureAwait(false);
            var content = response.Content;
            var responseStream = await content.ReadAsStreamAsync();

            // Parsing finishes inside this awaited call, before the using declarations dispose the
            // response and the client.
            return await CreateParserForStream(responseStream).ConfigureAwait(false);
        }
    }
}
