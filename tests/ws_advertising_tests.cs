/*
 * Tests ws_advertising.get_advertising on a temporary file and on an unreachable URL, expecting
 * ordered keys, trimmed fields and an empty result.
 */
using System.Collections;
using System.IO;
using Xunit;

namespace Vallanex {
    public class ws_advertising_tests {
        [Fact]
        public void reads_list_in_order() {
            string path = Path.GetTempFileName();
            // The expected result drops the two-field line, trims spaces and the carriage return,
            // ignores the fourth field, and keeps the first "b" entry over the later duplicate.
            File.WriteAllText(path, "b\thttp://b\tB\n short\tonly\n" + " a \t http://a \t Ä <&> \t extra\r\n" + " b \thttp://x\tX\n");
            Hashtable result = ws_advertising.get_advertising(path);
            File.Delete(path);

            Assert.Equal(new object[] { "b", "a" }, ((ArrayList)result["key"]).ToArray());
            Hashtable links = (Hashtable)result["link"], texts = (Hashtable)result["text"];
            Assert.Equal("http://b", links["b"]);
            Assert.Equal("B", texts["b"]);
            Assert.Equal("http://a", links["a"]);
            Assert.Equal("Ä <&>", texts["a"]);
        }

        [Fact]
        public void unreachable_url_gives_empty_result() {
            Assert.Empty(ws_advertising.get_advertising("http://127.0.0.1:9/list.txt"));
        }
    }
}
