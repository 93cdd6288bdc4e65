/*
 * Stand-in for the web translation service that trance_class talks to; not that service, and not
 * part of the program. The service can't be reached here and no served package translates, so
 * this small HTTP server answers the two requests trance_class makes, on 127.0.0.1 at the port
 * given on its command line:
 *   mono translate_stub.exe PORT
 * The program reaches it as its proxy (http_proxy=http://127.0.0.1:PORT), so each request line
 * carries the service's full URL; only the path /world/ is served.
 * - GET /world/ answers a page holding a fresh token in the hidden _token input.
 * - POST /world/ (a form: _token, before_lang, after_lang, before) answers the translation in
 *   <textarea name="after"> only when _token is one this server issued; otherwise the page comes
 *   back without it.
 * It translates with a small word list of its own: Japanese by longest match, English word by
 * word, leaving what it doesn't know unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace taki_rename.stubs
{
    public static class translate_stub
    {
        static readonly string[,] words =
        {
            { "写真", "photo" }, { "画像", "image" }, { "動画", "video" }, { "音楽", "music" }, { "映画", "movie" },
            { "資料", "document" }, { "報告書", "report" }, { "会議", "meeting" }, { "仕事", "work" }, { "学校", "school" },
            { "旅行", "trip" }, { "家族", "family" }, { "友達", "friend" }, { "子供", "child" }, { "誕生日", "birthday" },
            { "結婚式", "wedding" }, { "料理", "cooking" }, { "本", "book" }, { "車", "car" }, { "電車", "train" },
            { "猫", "cat" }, { "犬", "dog" }, { "花", "flower" }, { "山", "mountain" }, { "海", "sea" },
            { "川", "river" }, { "空", "sky" }, { "春", "spring" }, { "夏", "summer" }, { "秋", "autumn" },
            { "冬", "winter" }, { "朝", "morning" }, { "夜", "night" }, { "今日", "today" }, { "明日", "tomorrow" },
            { "昨日", "yesterday" }, { "新しい", "new" }, { "古い", "old" }, { "大きい", "big" }, { "小さい", "small" },
            { "赤", "red" }, { "青", "blue" }, { "白", "white" }, { "黒", "black" }, { "日本", "japan" },
            { "東京", "tokyo" }, { "京都", "kyoto" }, { "の", "of" }, { "と", "and" },
        };

        static readonly HashSet<string> issued = new HashSet<string>();

        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        serve(client.GetStream());
                    }
                    catch (IOException ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        static void serve(NetworkStream stream)
        {
            // The request line and headers, up to the blank line.
            List<byte> head = new List<byte>();
            while (head.Count < 4 || head[head.Count - 1] != '\n' || head[head.Count - 3] != '\n')
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    return;
                }
                head.Add((byte)b);
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] request = lines[0].Split(' ');
            Dictionary<string, string> headers = lines.Skip(1).Select(l => l.Split(new[] { ':' }, 2))
                .ToDictionary(h => h[0].Trim().ToLowerInvariant(), h => h[1].Trim());

            string path = request[1].StartsWith("http://") ? new Uri(request[1]).AbsolutePath : request[1];
            if (path != "/world/")
            {
                answer(stream, "404 Not Found", "<html><body>not found</body></html>");
                return;
            }
            if (request[0] == "GET")
            {
                string token = Guid.NewGuid().ToString("N");
                lock (issued)
                {
                    issued.Add(token);
                }
                answer(stream, "200 OK", page("<input name=\"_token\" type=\"hidden\" value=\"" + token + "\" />"));
                return;
            }

            if (headers.ContainsKey("expect"))
            {
                byte[] go_on = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(go_on, 0, go_on.Length);
            }
            byte[] body = new byte[headers.ContainsKey("content-length") ? int.Parse(headers["content-length"]) : 0];
            for (int read = 0; read < body.Length; )
            {
                int n = stream.Read(body, read, body.Length - read);
                if (n <= 0)
                {
                    return;
                }
                read += n;
            }
            Dictionary<string, string> form = Encoding.ASCII.GetString(body).Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2).GroupBy(p => p[0]).ToDictionary(g => g.Key, g => WebUtility.UrlDecode(g.First()[1]));

            bool known;
            lock (issued)
            {
                known = form.ContainsKey("_token") && issued.Remove(form["_token"]);
            }
            if (!known || !form.ContainsKey("before"))
            {
                answer(stream, "200 OK", page("<p>the form has expired</p>"));
                return;
            }
            string after = form.ContainsKey("before_lang") && form["before_lang"] == "EN" ? to_japanese(form["before"]) : to_english(form["before"]);
            answer(stream, "200 OK", page("<textarea name=\"after\">" + after.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") + "</textarea>"));
        }

        /// <summary>
        /// Japanese to English by longest match; known words come out separated by spaces, and
        /// runs of what the list doesn't hold stay as they are.
        /// </summary>
        static string to_english(string text)
        {
            List<string> pieces = new List<string>();
            StringBuilder unknown = new StringBuilder();
            for (int i = 0; i < text.Length; )
            {
                int best = -1;
                for (int w = 0; w < words.GetLength(0); w++)
                {
                    if (string.CompareOrdinal(text, i, words[w, 0], 0, words[w, 0].Length) == 0 && (best < 0 || words[w, 0].Length > words[best, 0].Length))
                    {
                        best = w;
                    }
                }
                if (best < 0)
                {
                    unknown.Append(text[i++]);
                    continue;
                }
                if (unknown.Length > 0)
                {
                    pieces.Add(unknown.ToString().Trim());
                    unknown.Clear();
                }
                pieces.Add(words[best, 1]);
                i += words[best, 0].Length;
            }
            pieces.Add(unknown.ToString().Trim());
            return string.Join(" ", pieces.Where(p => p.Length > 0));
        }

        /// <summary>
        /// English to Japanese word by word, whatever the case; other words and what lies between
        /// the words stay as they are.
        /// </summary>
        static string to_japanese(string text)
        {
            return Regex.Replace(text, "[A-Za-z]+", m =>
            {
                for (int w = 0; w < words.GetLength(0); w++)
                {
                    if (string.Equals(words[w, 1], m.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        return words[w, 0];
                    }
                }
                return m.Value;
            });
        }

        static string page(string content)
        {
            return "<html><head><meta charset=\"utf-8\"></head><body><form method=\"post\" action=\"/world/\">" + content + "</form></body></html>";
        }

        static void answer(NetworkStream stream, string status, string html)
        {
            byte[] body = Encoding.UTF8.GetBytes(html);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
