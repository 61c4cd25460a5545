using System;
using System.IO;
using System.Net.Http;
using System.Text;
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
            var parser = await CreateParserForStream(new MemoryStream(bytes)).ConfigureAwait(false);
            return parser;
        }

        public async Task<IXMLParser> CreateParserForCharacters(char[] chars)
        {
            var parser = await CreateParserForString(new string(chars)).ConfigureAwait(false);
            return parser;
        }

        public async Task<IXMLParser> CreateParserForPath(string path)
        {

            var parser = await CreateParserForStream(File.OpenRead(path)).ConfigureAwait(false);
            return parser;
        }

        public async Task<IXMLParser> CreateParserForStream(Stream stream)
        {

            var task = Task.Run(() => new AndroidXMLParser(stream));

            var parser = await task.ConfigureAwait(false);

            return parser;
        }


        public async Task<IXMLParser> CreateParserForString(string str)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);

            writer.Write(str);
            writer.Flush();

            stream.Seek(0, SeekOrigin.Begin);

            var parser = await CreateParserForStream(stream).ConfigureAwait(false);

            return parser;

        }

        public async Task<IXMLParser> CreateParserForURL(string url, Encoding encoding)
        {
            var client = new HttpClient();
            var response = await client.GetAsync(url).ConfigureAwait(false);
            var content = response.Content;
            var responseStream = await content.ReadAsStreamAsync();

            var parser = await CreateParserForStream(responseStream).ConfigureAwait(false);

            return parser;
        }
        
        public async Task<IXMLParser> CreateParserForURL(string url)
        {
            var client = new HttpClient();
            var response = await client.GetAsync(url).ConfigureAwait(false);
            var content = response.Content;
            var responseStream = await content.ReadAsStreamAsync();

            var parser = await CreateParserForStream(responseStream).ConfigureAwait(false);

            return parser;
        }
    }
}
