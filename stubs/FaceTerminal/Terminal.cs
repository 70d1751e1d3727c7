// Stand-in for the face terminal that 006 UniversalOfflineSDK talks to over HTTP on port 8090. No
// hardware: a plain terminal that keeps persons, faces, permission windows and pass records in
// memory, starts empty, and answers only at and to this machine's addresses. Records come only from
// the file named on its command line. It answers the paths the suite's calls reach (person create,
// delete, find and permission time; face create and take-image; record queries) with the
// {result, success, msg, code, data} body the SDK parses; any other path gets 404.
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

        private class Person
        {
            public string id, name, idcardNum, iDNumber, tag, phone;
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
            public string personId;
            public DateTime time;
        }

        private readonly string address;
        private readonly int port;
        private readonly string pass;
        private readonly List<Person> persons = new List<Person>();
        private readonly List<Face> faces = new List<Face>();
        private readonly List<Record> records = new List<Record>();
        private HttpListener listener;
        private Thread worker;

        /// <summary>
        /// address must be one of this machine's. pass: the terminal's password, checked against the
        /// "pass" field of each request (blank: no password). recordsFile: optional, one pass record
        /// a line, "personId,yyyy-MM-dd HH:mm:ss".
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
                    string[] parts = line.Split(new[] { ',' }, 2);
                    DateTime time;
                    if (parts.Length != 2 || !DateTime.TryParseExact(parts[1].Trim(), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                        throw new FormatException("Record line is not \"personId," + TimeFormat + "\": " + line);
                    records.Add(new Record { id = records.Count + 1, personId = parts[0].Trim(), time = time });
                }
            }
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
            string method = request.HttpMethod.ToUpperInvariant();

            Func<Dictionary<string, string>, JObject> handler = null;
            if (method == "POST" && path == "/person/create") handler = PersonCreate;
            else if (method == "POST" && path == "/person/delete") handler = PersonDelete;
            else if (method == "GET" && path == "/person/find") handler = PersonFind;
            else if (method == "PUT" && path == "/person/permissionTime") handler = PersonPermissionTime;
            else if (method == "POST" && path == "/face/create") handler = FaceCreate;
            else if (method == "POST" && path == "/face/takeImg") handler = FaceTakeImg;
            else if (method == "GET" && (path == "/newFindRecords" || path == "/findRecords")) handler = FindRecords;
            if (handler == null)
            {
                Send(response, 404, "");
                return;
            }
            JObject reply;
            if (pass != "" && Field(fields, "pass") != pass)
                reply = Failed("password error");
            else
                lock (persons)
                    reply = handler(fields);
            Send(response, 200, reply.ToString(Formatting.None));
        }

        private JObject PersonCreate(Dictionary<string, string> fields)
        {
            JObject json;
            try
            {
                json = JObject.Parse(Field(fields, "person"));
            }
            catch (JsonException)
            {
                return Failed("person is not a JSON object");
            }
            string id = (string)json["id"] ?? "";
            if (id.Trim() == "")
                return Failed("person id is empty");
            if (Find(id) != null)
                return Failed("person " + id + " already exists");
            Person person = new Person
            {
                id = id,
                name = (string)json["name"] ?? "",
                idcardNum = (string)json["idcardNum"] ?? "",
                iDNumber = (string)json["iDNumber"] ?? "",
                tag = (string)json["tag"] ?? "",
                phone = (string)json["phone"] ?? "",
                facePermission = (int?)json["facePermission"] ?? 2,
                idCardPermission = (int?)json["idCardPermission"] ?? 2,
                faceAndCardPermission = (int?)json["faceAndCardPermission"] ?? 2,
                iDPermission = (int?)json["iDPermission"] ?? 2,
                createTime = DateTimeOffset.Now.ToUnixTimeMilliseconds()
            };
            persons.Add(person);
            return Succeeded(new JObject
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
            });
        }

        /// <summary>Removes each listed person with its faces; "effective" lists the ids removed, "invalid" the others.</summary>
        private JObject PersonDelete(Dictionary<string, string> fields)
        {
            List<string> effective = new List<string>(), invalid = new List<string>();
            foreach (string id in Field(fields, "id").Split(','))
            {
                Person person = Find(id);
                if (person == null)
                {
                    invalid.Add(id);
                    continue;
                }
                persons.Remove(person);
                faces.RemoveAll(f => f.personId == id);
                effective.Add(id);
            }
            return Succeeded(new JObject { ["effective"] = string.Join(",", effective), ["invalid"] = string.Join(",", invalid) });
        }

        /// <summary>id "-1" lists every person; another id lists that person (an empty list if there is none).</summary>
        private JObject PersonFind(Dictionary<string, string> fields)
        {
            string id = Field(fields, "id");
            JArray list = new JArray();
            foreach (Person person in persons.Where(p => id == "-1" || p.id == id))
            {
                list.Add(new JObject
                {
                    ["id"] = person.id,
                    ["name"] = person.name,
                    ["idcardNum"] = person.idcardNum,
                    ["iDNumber"] = person.iDNumber,
                    ["facePermission"] = person.facePermission.ToString(),
                    ["idCardPermission"] = person.idCardPermission.ToString(),
                    ["faceAndCardPermission"] = person.faceAndCardPermission.ToString(),
                    ["iDPermission"] = person.iDPermission.ToString(),
                    ["createTime"] = person.createTime
                });
            }
            return Succeeded(list);
        }

        /// <summary>Sets the window in which each listed person may pass.</summary>
        private JObject PersonPermissionTime(Dictionary<string, string> fields)
        {
            DateTime start, end;
            if (!DateTime.TryParseExact(Field(fields, "startTime"), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out start)
                || !DateTime.TryParseExact(Field(fields, "endTime"), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
                return Failed("startTime and endTime must be " + TimeFormat);
            List<string> effective = new List<string>(), invalid = new List<string>();
            foreach (string id in Field(fields, "personId").Split(','))
            {
                Person person = Find(id);
                if (person == null)
                {
                    invalid.Add(id);
                    continue;
                }
                person.permissionStart = start;
                person.permissionEnd = end;
                effective.Add(id);
            }
            JObject reply = Succeeded(new JObject { ["effective"] = string.Join(",", effective), ["invalid"] = string.Join(",", invalid) });
            if (invalid.Count > 0)
            {
                reply["result"] = 0;
                reply["success"] = false;
                reply["msg"] = "no such person: " + string.Join(",", invalid);
            }
            return reply;
        }

        /// <summary>Stores (or replaces) face faceId of an existing person from a base64 image.</summary>
        private JObject FaceCreate(Dictionary<string, string> fields)
        {
            string personId = Field(fields, "personId"), faceId = Field(fields, "faceId"), image = Field(fields, "imgBase64");
            if (Find(personId) == null)
                return Failed("no such person: " + personId);
            try
            {
                if (Convert.FromBase64String(image).Length == 0)
                    return Failed("imgBase64 is empty");
            }
            catch (FormatException)
            {
                return Failed("imgBase64 is not base64");
            }
            faces.RemoveAll(f => f.personId == personId && f.faceId == faceId);
            faces.Add(new Face { personId = personId, faceId = faceId, imgBase64 = image });
            return Succeeded(faceId);
        }

        /// <summary>The stand-in has no camera, so it cannot take a person's face image.</summary>
        private JObject FaceTakeImg(Dictionary<string, string> fields)
        {
            string personId = Field(fields, "personId");
            if (Find(personId) == null)
                return Failed("no such person: " + personId);
            return Failed("this terminal has no camera");
        }

        /// <summary>
        /// Pass records of personId (blank or -1: everyone) between startTime and endTime (blank: no
        /// bound), ordered by time ("desc" or ascending), from position index, at most length (0: all).
        /// </summary>
        private JObject FindRecords(Dictionary<string, string> fields)
        {
            string personId = Field(fields, "personId");
            DateTime start, end;
            bool hasStart = DateTime.TryParseExact(Field(fields, "startTime"), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out start);
            bool hasEnd = DateTime.TryParseExact(Field(fields, "endTime"), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out end);
            int length, index;
            int.TryParse(Field(fields, "length"), out length);
            int.TryParse(Field(fields, "index"), out index);
            List<Record> found = records
                .Where(r => personId == "" || personId == "-1" || r.personId == personId)
                .Where(r => (!hasStart || r.time >= start) && (!hasEnd || r.time <= end))
                .OrderBy(r => r.time).ToList();
            if (Field(fields, "order") == "desc")
                found.Reverse();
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
