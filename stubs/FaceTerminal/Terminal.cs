// Stand-in for the face terminal that 006 UniversalOfflineSDK talks to over HTTP on port 8090. No
// hardware: a plain terminal with no camera, card reader or recognition engine that keeps persons,
// faces, pass times, permissions, pass records and its settings in memory, starts empty, and
// answers only at and to this machine's addresses. Records come only from the file named on its
// command line. It answers each path the SDK's DeviceService, PersonService, FaceService and
// RecordService call (the table in the constructor) with the {result, success, msg, code, data}
// body the SDK parses; a call that needs the camera, a card reader or a recognition engine gets the
// terminal's failure; any other path gets 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FaceTerminal
{
    public class Terminal
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private const string NoEngine = "this terminal has no recognition engine";

        /// <summary>The calls that carry no "pass" field (setPassWord checks oldPass itself).</summary>
        private static readonly string[] WithoutPass = { "POST /setPassWord", "POST /getDeviceKey", "GET /device/readSecretKey", "POST /device/writeSecretKey" };

        private class Person
        {
            public string id, name, idcardNum, iDNumber, tag, phone, passTime, permission;
            public int facePermission, idCardPermission, faceAndCardPermission, iDPermission;
            public long createTime;
            public DateTime? permissionStart, permissionEnd;
        }

        private class Face
        {
            public string personId, faceId, imgBase64;
        }

        private class Record
        {
            public int id;
            public string personId, cardNo; // cardNo: an IC-card record
            public DateTime time;
        }

        private readonly string address;
        private readonly int port;
        private string pass;
        private readonly List<Person> persons = new List<Person>();
        private readonly List<Face> faces = new List<Face>();
        private readonly List<Record> records = new List<Record>();
        private readonly JObject config = new JObject();   // SetConfigParam's fields as the set-calls store them
        private readonly JObject settings = new JObject(); // the other settings, by name
        private TimeSpan clockOffset;                       // the terminal's clock less this machine's (setTime)
        private readonly Dictionary<string, Func<Dictionary<string, string>, JObject>> routes;
        private HttpListener listener;
        private Thread worker;

        /// <summary>
        /// address must be one of this machine's. pass: the terminal's password, checked against the
        /// "pass" field of each request (blank: no password). recordsFile: optional, one pass record
        /// a line, "personId,yyyy-MM-dd HH:mm:ss[,cardNo]" (with a card number: an IC-card record).
        /// </summary>
        public Terminal(string address, int port, string pass, string recordsFile)
        {
            if (!ThisMachine.Owns(address))
                throw new ArgumentException("Not an address of this machine: " + address);
            this.address = address;
            this.port = port;
            this.pass = pass ?? "";
            if (!string.IsNullOrEmpty(recordsFile))
            {
                foreach (string line in File.ReadAllLines(recordsFile))
                {
                    if (line.Trim() == "")
                        continue;
                    string[] parts = line.Split(new[] { ',' }, 3);
                    DateTime time;
                    if (parts.Length < 2 || !DateTime.TryParseExact(parts[1].Trim(), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                        throw new FormatException("Record line is not \"personId," + TimeFormat + "[,cardNo]\": " + line);
                    records.Add(new Record { id = records.Count + 1, personId = parts[0].Trim(), time = time, cardNo = parts.Length > 2 ? parts[2].Trim() : null });
                }
            }
            routes = new Dictionary<string, Func<Dictionary<string, string>, JObject>>
            {
                // DeviceService
                ["POST /setPassWord"] = SetPassWord,
                ["POST /getDeviceKey"] = f => Succeeded(string.Concat(IPAddress.Parse(address).GetAddressBytes().Select(b => b.ToString("x2"))) + port.ToString("x4")),
                ["POST /setConfig"] = SetConfig,
                ["GET /device/config"] = f => Succeeded(config),
                ["POST /device/setIdentifyModel"] = SetConfig,
                ["POST /setStrangerOutInfo"] = Store(config, "relaySwitch", "serialOutMode", "serialOutContent", "weigenContent"),
                ["POST /widgetConfig"] = Store(config, "showIp", "showDeviceKey", "showPeopleNum"),
                ["POST /setScreenOrt"] = Store(config, "orientation"),
                ["POST /changeLogo"] = Image("imgBase64", "logo"),
                ["PUT /device/img1"] = Image("base64", "img1"),
                ["PUT /device/disableImg"] = Image("base64", "disableImg"),
                ["POST /device/setActScreenImg"] = Image("img", "actScreenImg"),
                ["POST /setNetInfo"] = Store(settings, "isDHCPMod", "ip", "gateway", "subnetMask", "DNS"),
                ["POST /setWifi"] = f => Succeeded(settings["wifi"] = JObject.Parse(Field(f, "wifiMsg"))),
                ["POST /setTime"] = f => { clockOffset = DateTimeOffset.FromUnixTimeSeconds(long.Parse(Field(f, "timestamp"))) - DateTimeOffset.Now; return Succeeded(null); },
                ["PUT /device/screenSaverTime"] = Keep("time", "screenSaverTime"),
                ["POST /device/setScreenMode"] = Keep("screenMode", "screenMode"),
                ["POST /restartDevice"] = f => Succeeded(null),
                ["POST /device/reset"] = DeviceReset,
                ["PUT /device/disable"] = Keep("isDisable", "isDisable"),
                ["PUT /device/upgrade"] = f => Failed("this terminal takes no firmware upgrade"),
                ["POST /setIdentifyCallBack"] = Keep("callbackUrl", "identifyCallback"),
                ["POST /setImgRegCallBack"] = Keep("url", "imgRegCallback"),
                ["POST /setDeviceHeartBeat"] = Keep("url", "heartBeatCallback"),
                ["POST /setCardRegCallBack"] = Keep("url", "cardRegCallback"),
                ["GET /device/callback"] = f => Succeeded(new JObject { ["heartBeatCallback"] = settings["heartBeatCallback"], ["identifyCallback"] = settings["identifyCallback"], ["imgRegCallback"] = settings["imgRegCallback"] }),
                ["POST /device/openDoorControl"] = f => Succeeded(null),
                ["PUT /device/remoteHint"] = f => Succeeded(null),
                ["PUT /device/systemMode"] = Keep("systemMode", "systemMode"),
                ["PUT /device/systemModeIcon"] = Keep("isShow", "systemModeIcon"),
                ["GET /device/readSecretKey"] = f => Succeeded(settings["secretKey"]),
                ["POST /device/writeSecretKey"] = Keep("writeSecretKey", "secretKey"),
                ["GET /getSDKVersion"] = f => Succeeded(typeof(Terminal).Assembly.GetName().Version.ToString()),
                // PersonService
                ["POST /person/create"] = PersonCreate,
                ["POST /person/delete"] = f => EachPerson(f, "id", p => { persons.Remove(p); faces.RemoveAll(x => x.personId == p.id); }),
                ["POST /person/update"] = PersonUpdate,
                ["GET /person/find"] = f => Succeeded(new JArray(persons.Where(p => Field(f, "id") == "-1" || p.id == Field(f, "id")).Select(Describe))),
                ["GET /person/findByPage"] = PersonFindByPage,
                ["POST /face/icCardRegist"] = f => Find(Field(f, "personId")) == null ? Failed("no such person: " + Field(f, "personId")) : Failed("this terminal has no card reader"),
                ["POST /person/createPasstime"] = PersonCreatePasstime,
                ["PUT /person/passTime"] = f => EachPerson(f, "personId", p => p.passTime = Field(f, "passTime")),
                ["POST /person/deletePasstime"] = f => EachPerson(f, "personId", p => p.passTime = null),
                ["POST /person/permissionsCreate"] = f => EachPerson(f, "personId", p => p.permission = Field(f, "time")),
                ["PUT /person/permissionTime"] = PersonPermissionTime,
                ["POST /person/permissionsDelete"] = f => EachPerson(f, "personId", p => { p.permission = null; p.permissionStart = p.permissionEnd = null; }),
                // FaceService
                ["POST /face/create"] = f => SaveFace(f, "imgBase64", false) ?? Succeeded(Field(f, "faceId")),
                ["POST /face/createByUrl"] = f => Failed(NoEngine),
                ["POST /face"] = f => SaveFace(f, "base64", false) ?? Succeeded(new JObject { ["personId"] = Field(f, "personId"), ["faceId"] = Field(f, "faceId") }),
                ["PUT /face"] = f => SaveFace(f, "base64", true) ?? Succeeded(new JObject { ["personId"] = Field(f, "personId"), ["faceId"] = Field(f, "faceId") }),
                ["POST /face/delete"] = f => faces.RemoveAll(x => x.faceId == Field(f, "faceId")) == 0 ? Failed("no such face: " + Field(f, "faceId")) : Succeeded(null),
                ["POST /face/update"] = f => SaveFace(f, "imgBase64", true) ?? Succeeded(null),
                ["POST /face/find"] = f => Succeeded(new JArray(faces.Where(x => x.personId == Field(f, "personId")).Select(x => new JObject { ["personId"] = x.personId, ["faceId"] = x.faceId }))),
                ["POST /face/takeImg"] = f => Find(Field(f, "personId")) == null ? Failed("no such person: " + Field(f, "personId")) : Failed("this terminal has no camera"),
                ["POST /face/featureReg"] = f => Failed(NoEngine),
                ["POST /face/deletePerson"] = f => Find(Field(f, "personId")) == null ? Failed("no such person: " + Field(f, "personId")) : Succeeded(faces.RemoveAll(x => x.personId == Field(f, "personId")).ToString()),
                ["POST /photoComparison"] = f => Failed(NoEngine),
                // RecordService
                ["GET /newFindRecords"] = f => FindRecords(f, false),
                ["GET /findRecords"] = f => FindRecords(f, false),
                ["GET /findICRecords"] = f => FindRecords(f, true),
                ["POST /newDeleteRecords"] = f => DeleteRecords(Records(false, Field(f, "personId"), Field(f, "startTime"), Field(f, "endTime"), false)),
                ["POST /newDeleteRecordsByUnixTime"] = f => DeleteRecords(Records(false, Field(f, "personId"), Field(f, "startTime"), Field(f, "endTime"), true)),
                ["POST /deleteRecords"] = f => DeleteRecords(Records(false, "", "", Field(f, "time"), false)),
                ["POST /deleteRecordsByUnixTime"] = f => DeleteRecords(Records(false, "", "", Field(f, "unixTime"), true)),
                ["POST /deleteICRecords"] = f => DeleteRecords(Records(true, "", "", Field(f, "time"), false)),
                ["POST /deleteICRecordsByUnixTime"] = f => DeleteRecords(Records(true, "", "", Field(f, "unixTime"), true)),
            };
        }

        public string Url
        {
            get { return "http://" + address + ":" + port + "/"; }
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true, Name = "FaceTerminal " + Url };
            worker.Start();
        }

        public void Stop()
        {
            listener.Close();
            worker.Join();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            if (!ThisMachine.Owns(request.RemoteEndPoint.Address))
            {
                Send(response, 403, "");
                return;
            }
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            int query = request.RawUrl.IndexOf('?');
            Dictionary<string, string> fields = Form(query >= 0 ? request.RawUrl.Substring(query + 1) : "");
            foreach (KeyValuePair<string, string> field in Form(body))
                fields[field.Key] = field.Value;
            string path = (query >= 0 ? request.RawUrl.Substring(0, query) : request.RawUrl).TrimEnd('/');
            string route = request.HttpMethod.ToUpperInvariant() + " " + path;

            Func<Dictionary<string, string>, JObject> handler;
            if (!routes.TryGetValue(route, out handler))
            {
                Send(response, 404, "");
                return;
            }
            JObject reply;
            lock (persons)
            {
                try
                {
                    reply = pass != "" && !WithoutPass.Contains(route) && Field(fields, "pass") != pass ? Failed("password error") : handler(fields);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is JsonException)
                {
                    reply = Failed(ex.Message); // a value the call could not read
                }
            }
            Send(response, 200, reply.ToString(Formatting.None));
        }

        private JObject SetPassWord(Dictionary<string, string> fields)
        {
            if (Field(fields, "oldPass") != pass)
                return Failed("password error");
            pass = Field(fields, "newPass");
            return Succeeded(null);
        }

        /// <summary>setConfig and setIdentifyModel: each key of the JSON in "config" is stored as DeviceConfig gives it back.</summary>
        private JObject SetConfig(Dictionary<string, string> fields)
        {
            foreach (JProperty property in JObject.Parse(Field(fields, "config")).Properties())
                Put(config, property.Name, property.Value);
            return Succeeded(config);
        }

        /// <summary>A call that stores the named form fields in target and answers them.</summary>
        private static Func<Dictionary<string, string>, JObject> Store(JObject target, params string[] names)
        {
            return fields =>
            {
                JObject stored = new JObject();
                foreach (string name in names)
                {
                    Put(target, name, Field(fields, name));
                    stored[name] = target[name];
                }
                return Succeeded(stored);
            };
        }

        /// <summary>A call that stores form field as setting key and answers it.</summary>
        private Func<Dictionary<string, string>, JObject> Keep(string field, string key)
        {
            return fields => Succeeded(settings[key] = Field(fields, field));
        }

        /// <summary>A call that stores the base64 image in form field as setting key.</summary>
        private Func<Dictionary<string, string>, JObject> Image(string field, string key)
        {
            return fields => Base64(Field(fields, field)) ? Keep(field, key)(fields) : Failed(field + " is not a base64 image");
        }

        /// <summary>A numeric value is stored as a number (so an int field of the SDK reads it back).</summary>
        private static void Put(JObject target, string name, JToken value)
        {
            int number;
            target[name] = value.Type == JTokenType.String && int.TryParse((string)value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : value;
        }

        /// <summary>Settings go back to none; with delete=true the persons, faces and records go too.</summary>
        private JObject DeviceReset(Dictionary<string, string> fields)
        {
            config.RemoveAll();
            settings.RemoveAll();
            clockOffset = TimeSpan.Zero;
            if (Field(fields, "delete") == "true")
            {
                persons.Clear();
                faces.Clear();
                records.Clear();
            }
            return Succeeded(null);
        }

        private JObject PersonCreate(Dictionary<string, string> fields)
        {
            JObject json = JObject.Parse(Field(fields, "person"));
            string id = (string)json["id"] ?? "";
            if (id.Trim() == "")
                return Failed("person id is empty");
            if (Find(id) != null)
                return Failed("person " + id + " already exists");
            Person person = new Person
            {
                id = id, name = "", idcardNum = "", iDNumber = "", tag = "", phone = "",
                facePermission = 2, idCardPermission = 2, faceAndCardPermission = 2, iDPermission = 2,
                createTime = (DateTimeOffset.Now + clockOffset).ToUnixTimeMilliseconds()
            };
            Apply(person, json);
            persons.Add(person);
            return Succeeded(Describe(person));
        }

        /// <summary>Changes the fields the JSON gives (not null) of the person it names.</summary>
        private JObject PersonUpdate(Dictionary<string, string> fields)
        {
            JObject json = JObject.Parse(Field(fields, "person"));
            Person person = Find((string)json["id"] ?? "");
            if (person == null)
                return Failed("no such person: " + json["id"]);
            Apply(person, json);
            return Succeeded(Describe(person));
        }

        /// <summary>Copies the fields the JSON gives (not null) onto person; the permissions are read first, so a bad one changes nothing.</summary>
        private static void Apply(Person person, JObject json)
        {
            int? face = (int?)json["facePermission"], card = (int?)json["idCardPermission"], faceAndCard = (int?)json["faceAndCardPermission"], iD = (int?)json["iDPermission"];
            person.facePermission = face ?? person.facePermission;
            person.idCardPermission = card ?? person.idCardPermission;
            person.faceAndCardPermission = faceAndCard ?? person.faceAndCardPermission;
            person.iDPermission = iD ?? person.iDPermission;
            person.name = (string)json["name"] ?? person.name;
            person.idcardNum = (string)json["idcardNum"] ?? person.idcardNum;
            person.iDNumber = (string)json["iDNumber"] ?? person.iDNumber;
            person.tag = (string)json["tag"] ?? person.tag;
            person.phone = (string)json["phone"] ?? person.phone;
        }

        private static JObject Describe(Person person)
        {
            return new JObject
            {
                ["createTime"] = person.createTime,
                ["faceAndCardPermission"] = person.faceAndCardPermission,
                ["facePermission"] = person.facePermission,
                ["iDNumber"] = person.iDNumber,
                ["iDPermission"] = person.iDPermission,
                ["id"] = person.id,
                ["idCardPermission"] = person.idCardPermission,
                ["idcardNum"] = person.idcardNum,
                ["name"] = person.name
            };
        }

        /// <summary>Page index (from 0) of length persons whose id contains personId (blank or -1: everyone; length 0: all).</summary>
        private JObject PersonFindByPage(Dictionary<string, string> fields)
        {
            string id = Field(fields, "personId");
            int length = int.Parse(Field(fields, "length")), index = int.Parse(Field(fields, "index"));
            List<Person> found = persons.Where(p => id == "" || id == "-1" || p.id.Contains(id)).ToList();
            List<Person> page = length > 0 ? found.Skip(Math.Max(index, 0) * length).Take(length).ToList() : found;
            return Succeeded(new JObject
            {
                ["pageInfo"] = new JObject { ["index"] = index, ["length"] = length, ["size"] = page.Count, ["total"] = found.Count },
                ["personInfos"] = new JArray(page.Select(Describe))
            });
        }

        /// <summary>Sets the pass times (from the JSON in "passtime") of an existing person.</summary>
        private JObject PersonCreatePasstime(Dictionary<string, string> fields)
        {
            JObject json = JObject.Parse(Field(fields, "passtime"));
            Person person = Find((string)json["personId"] ?? "");
            if (person == null)
                return Failed("no such person: " + json["personId"]);
            person.passTime = (string)json["passtime"];
            return Succeeded(null);
        }

        /// <summary>Applies change to each person listed (comma-separated) in field; "effective" lists the ids changed, "invalid" the others.</summary>
        private JObject EachPerson(Dictionary<string, string> fields, string field, Action<Person> change)
        {
            List<string> effective = new List<string>(), invalid = new List<string>();
            foreach (string id in Field(fields, field).Split(','))
            {
                Person person = Find(id);
                if (person == null)
                {
                    invalid.Add(id);
                    continue;
                }
                change(person);
                effective.Add(id);
            }
            return Succeeded(new JObject { ["effective"] = string.Join(",", effective), ["invalid"] = string.Join(",", invalid) });
        }

        /// <summary>Sets the window in which each listed person may pass.</summary>
        private JObject PersonPermissionTime(Dictionary<string, string> fields)
        {
            DateTime start, end;
            if (!DateTime.TryParseExact(Field(fields, "startTime"), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)
                || !DateTime.TryParseExact(Field(fields, "endTime"), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
                return Failed("startTime and endTime must be " + TimeFormat);
            JObject reply = EachPerson(fields, "personId", p => { p.permissionStart = start; p.permissionEnd = end; });
            if ((string)reply["data"]["invalid"] != "")
            {
                reply["result"] = 0;
                reply["success"] = false;
                reply["msg"] = "no such person: " + reply["data"]["invalid"];
            }
            return reply;
        }

        /// <summary>
        /// Stores (or, with mustExist, only replaces) face faceId of an existing person from the
        /// base64 image in field; null when stored, else the failure.
        /// </summary>
        private JObject SaveFace(Dictionary<string, string> fields, string field, bool mustExist)
        {
            string personId = Field(fields, "personId"), faceId = Field(fields, "faceId"), image = Field(fields, field);
            if (Find(personId) == null)
                return Failed("no such person: " + personId);
            if (image == "" && Field(fields, "url") != "")
                return Failed(NoEngine); // registration by image URL
            if (!Base64(image))
                return Failed(field + " is not a base64 image");
            if (faces.RemoveAll(f => f.personId == personId && f.faceId == faceId) == 0 && mustExist)
                return Failed("no such face: " + faceId);
            faces.Add(new Face { personId = personId, faceId = faceId, imgBase64 = image });
            return null;
        }

        /// <summary>
        /// The records (IC-card records when ic) of personId (blank or -1: everyone) from start to
        /// end (blank: no bound), given as yyyy-MM-dd HH:mm:ss or, when unix, in milliseconds since 1970.
        /// </summary>
        private List<Record> Records(bool ic, string personId, string start, string end, bool unix)
        {
            DateTime? from = Time(start, unix), to = Time(end, unix);
            return records.Where(r => (r.cardNo != null) == ic && (personId == "" || personId == "-1" || r.personId == personId)
                && (from == null || r.time >= from) && (to == null || r.time <= to)).OrderBy(r => r.time).ToList();
        }

        private static DateTime? Time(string text, bool unix)
        {
            if (text == "")
                return null;
            return unix ? DateTimeOffset.FromUnixTimeMilliseconds(long.Parse(text)).LocalDateTime : DateTime.ParseExact(text, TimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>Removes the records named; answers how many.</summary>
        private JObject DeleteRecords(List<Record> named)
        {
            records.RemoveAll(named.Contains);
            return Succeeded(named.Count.ToString());
        }

        /// <summary>
        /// Pass records (see Records) ordered by time ("desc" or ascending), from position index, at
        /// most length (0: all).
        /// </summary>
        private JObject FindRecords(Dictionary<string, string> fields, bool ic)
        {
            List<Record> found = Records(ic, Field(fields, "personId"), Field(fields, "startTime"), Field(fields, "endTime"), false);
            if (Field(fields, "order") == "desc")
                found.Reverse();
            int length, index;
            int.TryParse(Field(fields, "length"), out length);
            int.TryParse(Field(fields, "index"), out index);
            List<Record> page = found.Skip(Math.Max(index, 0)).Take(length > 0 ? length : found.Count).ToList();
            JArray list = new JArray();
            foreach (Record record in page)
            {
                Person person = Find(record.personId);
                list.Add(new JObject
                {
                    ["id"] = record.id,
                    ["personId"] = record.personId,
                    ["name"] = person == null ? "" : person.name,
                    ["cardNo"] = record.cardNo,
                    ["time"] = new DateTimeOffset(record.time).ToUnixTimeMilliseconds(),
                    ["isPass"] = true
                });
            }
            return Succeeded(new JObject
            {
                ["pageInfo"] = new JObject { ["index"] = index, ["length"] = length, ["size"] = page.Count, ["total"] = found.Count },
                ["records"] = list
            });
        }

        private static bool Base64(string text)
        {
            try
            {
                return Convert.FromBase64String(text).Length > 0;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private Person Find(string id)
        {
            return persons.FirstOrDefault(p => p.id == id);
        }

        private static JObject Succeeded(JToken data)
        {
            return new JObject { ["result"] = 1, ["success"] = true, ["msg"] = "", ["code"] = "", ["data"] = data };
        }

        private static JObject Failed(string message)
        {
            return new JObject { ["result"] = 0, ["success"] = false, ["msg"] = message, ["code"] = "" };
        }

        private static string Field(Dictionary<string, string> fields, string name)
        {
            string value;
            return fields.TryGetValue(name, out value) ? value : "";
        }

        /// <summary>Form fields (name=value joined by &amp;, '+' and %xx decoded).</summary>
        private static Dictionary<string, string> Form(string text)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                if (pair == "")
                    continue;
                int equals = pair.IndexOf('=');
                string name = equals < 0 ? pair : pair.Substring(0, equals);
                string value = equals < 0 ? "" : pair.Substring(equals + 1);
                fields[Decode(name)] = Decode(value);
            }
            return fields;
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        private static void Send(HttpListenerResponse response, int status, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            response.StatusCode = status;
            response.ContentType = "application/json;charset=UTF-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
