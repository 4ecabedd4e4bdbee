// A plain stand-in for the game's web server, not the real server.
// It listens on 127.0.0.1 only, answers every endpoint the game calls in the
// text format the game parses, and keeps what the game posts in memory so that reads return what
// was written. It prints one line per request, each mail it is asked to send and each log line.
//
// Usage: dotnet run --project stubs/GameServer -- <port> [--message "text"]
// The message of the day can also come from the environment variable GAME_SERVER_MESSAGE.

using System.Globalization;
using System.Net;
using System.Text;
using System.Web;

class Row
{
    public string Name = "";
    public string Type = "";
    public string UniqueId = "";
    public string Country = "";
    public string Avatar = "0";
    public double Value;
    public double Second;   // silver medals, used to order the medals board
    public string Extra = ""; // 5th field of a board line: day of the challenge, or silver count
}

static class Program
{
    static readonly object Gate = new object();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // name -> fields sent to insert_nick.php
    static readonly Dictionary<string, Dictionary<string, string>> Nicks = new Dictionary<string, Dictionary<string, string>>();
    // name|mail -> field -> value (playersGameData.php)
    static readonly Dictionary<string, Dictionary<string, string>> PlayerData = new Dictionary<string, Dictionary<string, string>>();
    // table -> row key -> row (leaderboard_update.php)
    static readonly Dictionary<string, Dictionary<string, Row>> Tables = new Dictionary<string, Dictionary<string, Row>>();
    // name|mail -> { losses, winnings } (playersCompetition.php)
    static readonly Dictionary<string, double[]> Competition = new Dictionary<string, double[]>();
    // everything posted to stats.php
    static readonly List<Dictionary<string, string>> Stats = new List<Dictionary<string, string>>();

    static string message = "";

    // The 31 fields of the getAlldata reply, in the order PlayerWebDataManagement.UpdatePlayerData reads them.
    static readonly string[] AllDataFields =
    {
        "", "CAN_PLAY_COWBOY", "CAN_PLAY_OUTLOW", "CAN_PLAY_LEGEND",
        "123_gold", "124_gold", "222_gold", "223_gold", "321_gold", "322_gold", "421_gold",
        "star_1", "star_2", "star_3", "star_4", "star_5", "star_6", "star_7",
        "star_8", "star_9", "star_10", "star_11", "star_12", "star_13", "star_14",
        "unlock_321", "unlock_123", "unlock_223", "unlock_322", "unlock_124", "unlock_421"
    };

    static readonly string[] GoldMedals = { "123_gold", "124_gold", "222_gold", "223_gold", "321_gold", "322_gold", "421_gold" };

    static int Main(string[] args)
    {
        int port = 8099;
        message = Environment.GetEnvironmentVariable("GAME_SERVER_MESSAGE") ?? "";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--message" && i + 1 < args.Length)
            {
                message = args[++i];
            }
            else if (!int.TryParse(args[i], NumberStyles.None, Inv, out port) || port < 1 || port > 65535)
            {
                Console.Error.WriteLine("usage: GameServer <port> [--message \"text\"]");
                return 2;
            }
        }

        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port.ToString(Inv) + "/");
        listener.Start();
        Print("GameServer listening on http://127.0.0.1:" + port.ToString(Inv) + "/"
              + (message.Length > 0 ? " message: " + message : " no message"));

        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => Serve(context));
        }
    }

    static void Serve(HttpListenerContext context)
    {
        try
        {
            HttpListenerRequest request = context.Request;
            Dictionary<string, string> f = ReadFields(request);
            string path = request.Url.AbsolutePath;
            Print(request.HttpMethod + " " + path + " " + Summary(f));

            int status = 200;
            string reply;
            string contentType = "text/plain; charset=utf-8";
            lock (Gate)
            {
                switch (path)
                {
                    case "/scripts/check_for_nick.php": reply = Nicks.ContainsKey(Get(f, "nickname")) ? "1" : "0"; break;
                    case "/scripts/insert_nick.php": Nicks[Get(f, "name")] = f; reply = "done"; break;
                    case "/json": reply = "{\"ip\": \"127.0.0.1\", \"country\": \"US\"}"; contentType = "application/json"; break;
                    case "/scripts/playersGameData.php": reply = PlayersGameData(f); break;
                    case "/scripts/getPlayerInfo.php": reply = PlayerInfo(f); break;
                    case "/scripts/leaderboard_update.php": reply = LeaderboardUpdate(f); break;
                    case "/scripts/getLeaderboardData.php": reply = LeaderboardData(f); break;
                    case "/scripts/messages.php": reply = message.Length > 0 ? "1#" + message : "0"; break;
                    case "/scripts/getCompetitionData.php": reply = "0#0#0#0#0#0#0#1"; break;
                    case "/scripts/playersCompetition.php": reply = PlayersCompetition(f); break;
                    case "/scripts/log_data.php": Print("LOG " + Get(f, "data")); reply = "done"; break;
                    case "/scripts/send_mail.php": PrintMail(f); reply = "done"; break;
                    case "/scripts/stats.php": Stats.Add(f); Print("STATS " + Summary(f)); reply = "done"; break;
                    case "/Tennessee_Start.mp4": reply = ""; contentType = "video/mp4"; break;
                    default: status = 404; reply = "Not Found"; break;
                }
            }

            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
        catch (Exception e)
        {
            Print("ERROR " + e.Message);
            try { context.Response.Abort(); } catch { }
        }
    }

    // ---- playersGameData.php ----

    static string PlayersGameData(Dictionary<string, string> f)
    {
        string key = Get(f, "name") + "|" + Get(f, "mail");
        PlayerData.TryGetValue(key, out Dictionary<string, string> data);
        switch (Get(f, "action"))
        {
            case "PlayerExists":
                return data == null ? "0" : "1";
            case "InsertNewPlayer":
                Player(key);
                return "done";
            case "getAlldata":
                if (data == null) return "EMPTY";
                string[] values = new string[AllDataFields.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    int n = 0;
                    if (i > 0 && data.TryGetValue(AllDataFields[i], out string s)) int.TryParse(s, NumberStyles.Integer, Inv, out n);
                    values[i] = n.ToString(Inv);
                }
                return string.Join("@", values);
            case "SetField":
                data = Player(key);
                data[Get(f, "updateField")] = Get(f, "updateValue");
                return "done";
            case "CleanUpMedals":
                // The game has deleted its medals and won the star it names: do the same here.
                data = Player(key);
                foreach (string medal in GoldMedals) data.Remove(medal);
                data[Get(f, "starToAddField")] = "1";
                return "done";
            default:
                return "ERROR";
        }
    }

    static Dictionary<string, string> Player(string key) => Entry(PlayerData, key, () => new Dictionary<string, string>());

    /// <summary>The entry of map under key, made first when there is none.</summary>
    static V Entry<V>(Dictionary<string, V> map, string key, Func<V> make)
    {
        if (!map.TryGetValue(key, out V value))
        {
            value = make();
            map[key] = value;
        }
        return value;
    }

    // ---- getPlayerInfo.php ----

    static string PlayerInfo(Dictionary<string, string> f)
    {
        // The game takes the part after '#' as its unique id; a reply without '#' would stop its lobby.
        string id = "";
        if (Nicks.TryGetValue(Get(f, "name"), out Dictionary<string, string> nick)) id = Get(nick, "uniqueId");
        return "ok#" + id;
    }

    // ---- leaderboard_update.php ----

    static string LeaderboardUpdate(Dictionary<string, string> f)
    {
        string table = Get(f, "table");
        string name = Get(f, "name");
        Dictionary<string, Row> rows = Entry(Tables, table, () => new Dictionary<string, Row>());

        if (Get(f, "freeString") == "GETVALUE")
        {
            if (!rows.TryGetValue(name, out Row found)) return "NODATA";
            return found.Name + "@" + found.Type + "@" + found.UniqueId + "@" + Fmt(found.Value);
        }

        Row row = new Row
        {
            Name = name,
            Type = Get(f, "type"),
            UniqueId = Get(f, "uniqueId"),
            Country = Get(f, "country"),
            Avatar = int.TryParse(Get(f, "freeInt"), NumberStyles.Integer, Inv, out int avatar) ? avatar.ToString(Inv) : "0"
        };
        string key = name;
        switch (table)
        {
            case "medals_rewards":
                row.Value = Num(Get(f, "valueGoldWon"));
                row.Second = Num(Get(f, "valueSilverWon"));
                row.Extra = Fmt(row.Second);
                break;
            case "winning_percentage":
                row.Value = Num(Get(f, "percentage"));
                break;
            case "global_Skill_Tournament":
                row.Value = Num(Get(f, "value"));
                row.Extra = Day(Get(f, "day_of_challenge"));
                key = name + "|" + row.Extra;
                break;
            default:
                row.Value = Num(Get(f, "value"));
                break;
        }
        rows[key] = row;
        return "done";
    }

    // ---- getLeaderboardData.php (both hosts) ----

    static string LeaderboardData(Dictionary<string, string> f)
    {
        string action = Get(f, "action");
        string table = action;
        if (action == "getWorldRank") table = "world_rank";
        if (action == "getBountyHunter") table = "bounty_hunter";
        if (action == "global_Skill_Tournament_day") table = "global_Skill_Tournament";

        if (!int.TryParse(Get(f, "limit"), NumberStyles.Integer, Inv, out int limit) || limit <= 0) limit = 100;
        if (!Tables.TryGetValue(table, out Dictionary<string, Row> rows)) return "";

        IEnumerable<Row> list = rows.Values;
        if (action == "global_Skill_Tournament_day")
        {
            string day = Get(f, "dayof").Trim();
            list = list.Where(r => r.Extra == day);
        }

        StringBuilder text = new StringBuilder();
        foreach (Row r in list.OrderByDescending(r => r.Value).ThenByDescending(r => r.Second).Take(limit))
        {
            text.Append(r.Name).Append('@').Append(Fmt(r.Value)).Append('@').Append(r.Country).Append('@').Append(r.Avatar);
            if (r.Extra.Length > 0) text.Append('@').Append(r.Extra);
            text.Append('\n');
        }
        return text.ToString();
    }

    // ---- playersCompetition.php ----

    static string PlayersCompetition(Dictionary<string, string> f)
    {
        string key = Get(f, "name") + "|" + Get(f, "mail");
        Competition.TryGetValue(key, out double[] values);
        switch (Get(f, "action"))
        {
            case "getLossess": return values == null ? "NOT_FOUND" : Fmt(values[0]);
            case "getWinnings": return values == null ? "NOT_FOUND" : Fmt(values[1]);
            case "insert":
                Entry(Competition, key, () => new double[2]);
                return "SUCCESS";
            case "updateLossess":
            case "updateWinnings":
                values = Entry(Competition, key, () => new double[2]);
                values[Get(f, "action") == "updateLossess" ? 0 : 1] = Num(Get(f, "value"));
                return "SUCCESS";
            default:
                return "ERROR";
        }
    }

    // ---- helpers ----

    static void PrintMail(Dictionary<string, string> f)
    {
        Print("MAIL to=" + Get(f, "to") + " from=" + Get(f, "from") + " subject=" + Get(f, "subject") + "\n"
              + Get(f, "body") + "\nEND MAIL");
    }

    // Fields of the query string and of an x-www-form-urlencoded body, merged (the body wins).
    static Dictionary<string, string> ReadFields(HttpListenerRequest request)
    {
        Dictionary<string, string> fields = new Dictionary<string, string>();
        Add(fields, request.Url.Query);
        if (request.HasEntityBody)
        {
            using StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8);
            Add(fields, reader.ReadToEnd());
        }
        return fields;
    }

    static void Add(Dictionary<string, string> fields, string encoded)
    {
        if (string.IsNullOrEmpty(encoded)) return;
        var pairs = HttpUtility.ParseQueryString(encoded.TrimStart('?'), Encoding.UTF8);
        foreach (string name in pairs.AllKeys)
        {
            if (name != null) fields[name] = pairs.GetValues(name)[0];
        }
    }

    static string Get(Dictionary<string, string> f, string name)
    {
        return f.TryGetValue(name, out string value) ? value ?? "" : "";
    }

    static string Summary(Dictionary<string, string> f)
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, string> pair in f)
        {
            string value = (pair.Value ?? "").Replace("\r", "\\r").Replace("\n", "\\n");
            if (value.Length > 80) value = value.Substring(0, 80) + "...";
            text.Append(pair.Key).Append('=').Append(value).Append(' ');
        }
        return text.ToString().TrimEnd();
    }

    // Numbers come from the game's float.ToString(); read them invariantly, accepting a decimal comma.
    static double Num(string s)
    {
        s = (s ?? "").Trim();
        if (double.TryParse(s, NumberStyles.Float, Inv, out double d)) return d;
        if (double.TryParse(s.Replace(',', '.'), NumberStyles.Float, Inv, out d)) return d;
        return 0;
    }

    static string Fmt(double d)
    {
        return d.ToString(Inv);
    }

    // day_of_challenge is the game's DateTime.UtcNow.ToShortDateString(); the board wants yyyy-MM-dd.
    static string Day(string s)
    {
        DateTime day;
        if (!DateTime.TryParse(s, Inv, DateTimeStyles.None, out day)) day = DateTime.UtcNow;
        return day.ToString("yyyy-MM-dd", Inv);
    }

    static void Print(string line)
    {
        lock (Console.Out)
        {
            Console.WriteLine(line);
            Console.Out.Flush();
        }
    }
}
