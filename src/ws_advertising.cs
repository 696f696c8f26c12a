using System;
using System.Collections;
using System.Text;
using System.Net;

namespace Vallanex {
    public class ws_advertising {
        // Returns a Hashtable holding an ArrayList of advertising keys for retrieving advertising content
        // and two hash tables: link for location and text for content
        public static Hashtable get_advertising(string URL) {
            Hashtable result = new Hashtable();
            ArrayList adKeyOrder = new ArrayList();  // keep the original order of keys
            Hashtable links = new Hashtable();
            Hashtable texts = new Hashtable();

            WebClient webClient = new WebClient();
            // Webclient uses ISO-8859-1 character set by default, change it to UTF-8 instead in order to treat characters like '<', '&' and '>' properly
            webClient.Encoding = Encoding.UTF8;

            try {
                Uri uri = new Uri(URL);
                try {
                    // WebException is raised if URL is not reachable
                    // Returns blank line at the last line at the last element, so the element count is one more than the number of '\n' found
                    // The content is expected to use Unix line endings, so it is only split by '\n'
                    string advertisingString = webClient.DownloadString(uri);
                    string[] adLines = advertisingString.Split(new char[] { '\n' });

                    // The first occurrence of a key wins, because later lines with the same
                    // trimmed key are skipped.
                    foreach (string line in adLines) {
                        string[] elements = line.Split(new char[] { '\t' });
                        // This drops the trailing empty element and any line with fewer than three
                        // tab fields. Fields after the third are ignored.
                        if (elements.Length < 3)
                            continue;

                        // Check if ad already is in the array list, skip it if found.
                        if (!adKeyOrder.Contains(elements[0].Trim())) {
                            // Keys are trimmed before the duplicate check, so keys differing only
                            // in surrounding whitespace count as duplicates. The check also keeps
                            // Hashtable.Add from throwing on a repeated key.
                            adKeyOrder.Add(elements[0].Trim());
                            links.Add(elements[0].Trim(), elements[1].Trim());
                            texts.Add(elements[0].Trim(), elements[2].Trim());
                        }
                    }

                    // return a Hashtable with 3 elements, key, link and text
                    result.Add("key", adKeyOrder);
                    result.Add("link", links);
                    result.Add("text", texts);
                } catch (Exception) {
                }
            } finally {
                webClient.Dispose();
            }
            return result;
        }
    }
}
