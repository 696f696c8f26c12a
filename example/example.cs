using System;
using System.Collections;

namespace Vallanex {
    public class ws_advertising_example {
        // Prints each advertising key of the list at the URL given as the first argument, with its link and text
        public static void Main(string[] args) {
            Hashtable advertising = ws_advertising.get_advertising(args[0]);
            if (advertising.Count == 0) {
                Console.WriteLine("No advertising found at " + args[0]);
                return;
            }
            Hashtable links = (Hashtable)advertising["link"];
            Hashtable texts = (Hashtable)advertising["text"];
            foreach (string key in (ArrayList)advertising["key"])
                Console.WriteLine(key + "\t" + links[key] + "\t" + texts[key]);
        }
    }
}
