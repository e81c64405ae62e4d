// Stand-in for a turnstile access device (both API families), written from the program's calls.
// A test starts one copy per device on a loopback address of its own (the address that
// tb_equipamento holds), as one family or the other:
//   mono DeviceStandIn.exe --ip 127.0.0.2 --family json [--login admin] [--password admin]
//   mono DeviceStandIn.exe --ip 127.0.0.3 --family qs
// json: the JSON API of models other than 4 and 5, POST /<command>.fcgi[?session=...], on an
//       object store of its own (users, devices, access_logs), its configuration and photos.
// qs:   the query-string API of models 4 and 5 (salvaOperacao, salvaUsuario, updateUsuario,
//       excluirUsuario, liberacaoGiro) on port 80, and POST /adicionar_usuario on port 8056.
// The only path a real device lacks is POST /standin/apresentar: it stands in for a person at
// the reader (user_id= or id=, optional senha=) so that the device asks its event server, as the
// access monitor expects, and then turns or refuses.
// Everything is kept in memory; each request, each change and each answer is printed on one line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeviceStandIn
{
    /// <summary>
    /// Serves each request on a thread-pool thread: Atender splits the raw URL into path and query,
    /// routes it to the JSON or query-string handlers by the chosen family, and turns a Falha into
    /// its status and any other exception into 500, both with a JSON error body. All stored state
    /// is shared and guarded by trava. The presentation handlers read under that lock, release it
    /// while Postar asks the event server, then take it again to carry out the answer through
    /// Autorizar or Girar. Main puts the device's own devices row in the store before the listeners
    /// start.
    /// </summary>
    internal static class Program
    {
        private static string ip;
        private static string familia = "json";
        private const int porta = 80;
        private static string loginEquip = "admin";
        private static string senhaEquip = "admin";

        private static readonly object trava = new object();

        // JSON family: object store, sessions, configuration and user photos.
        private static readonly string[] tiposDeObjeto = { "users", "devices", "access_logs" };
        private static readonly Dictionary<string, List<JObject>> objetos = new Dictionary<string, List<JObject>>();
        private static readonly HashSet<string> sessoes = new HashSet<string>();
        private static readonly JObject configuracao = new JObject();
        private static readonly Dictionary<long, byte[]> fotos = new Dictionary<long, byte[]>();
        private const long idProprio = 1;

        // Query-string family: users, operation mode, server address and turns.
        private static readonly Dictionary<string, JObject> usuariosQs = new Dictionary<string, JObject>();
        private static string online = "0";
        private static string servidor = "";
        private static int giros;

        private class Falha : Exception
        {
            public readonly int Status;
            public Falha(int status, string mensagem) : base(mensagem) { Status = status; }
        }

        private class Resposta
        {
            public int Status = 200;
            public string Tipo = "application/json; charset=utf-8";
            public byte[] Corpo;
        }

        private static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ip": ip = args[i + 1]; break;
                    case "--family": familia = args[i + 1]; break;
                    case "--login": loginEquip = args[i + 1]; break;
                    case "--password": senhaEquip = args[i + 1]; break;
                    default: ip = null; i = args.Length; break;
                }
            }
            if (ip == null || (familia != "json" && familia != "qs") || args.Length % 2 != 0)
            {
                Console.Error.WriteLine("uso: mono DeviceStandIn.exe --ip 127.0.0.x --family json|qs [--login admin] [--password admin]");
                Environment.Exit(2);
            }

            foreach (var tipo in tiposDeObjeto)
                objetos[tipo] = new List<JObject>();
            objetos["devices"].Add(new JObject { ["id"] = idProprio, ["name"] = "Catraca " + ip, ["ip"] = ip, ["public_key"] = "" });

            Escutar(porta);
            if (familia == "qs")
                Escutar(8056);
            Console.WriteLine($"{ip} dispositivo {familia} pronto na porta {porta}" + (familia == "qs" ? " e 8056" : $" (login {loginEquip})"));
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Escutar(int p)
        {
            var ouvinte = new HttpListener();
            ouvinte.Prefixes.Add($"http://{ip}:{p}/");
            ouvinte.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var contexto = ouvinte.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Atender(contexto, p));
                }
            }).Start();
        }

        private static void Atender(HttpListenerContext contexto, int p)
        {
            var req = contexto.Request;
            byte[] corpo;
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                corpo = ms.ToArray();
            }
            string caminho = req.RawUrl;
            string textoConsulta = "";
            int interrogacao = caminho.IndexOf('?');
            if (interrogacao >= 0)
            {
                textoConsulta = caminho.Substring(interrogacao + 1);
                caminho = caminho.Substring(0, interrogacao);
            }
            var consulta = new Dictionary<string, string>();
            foreach (var par in textoConsulta.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int igual = par.IndexOf('=');
                string chave = igual < 0 ? par : par.Substring(0, igual);
                string valor = igual < 0 ? "" : par.Substring(igual + 1);
                consulta[Uri.UnescapeDataString(chave)] = Uri.UnescapeDataString(valor.Replace('+', ' '));
            }
            string texto = Encoding.UTF8.GetString(corpo);
            bool binario = req.ContentType != null && !req.ContentType.Contains("json") && !req.ContentType.StartsWith("text");
            Console.WriteLine($"{ip}:{p} <- {req.HttpMethod} {req.RawUrl} " + (binario ? $"[{corpo.Length} bytes {req.ContentType}]" : Curto(texto)));

            Resposta r;
            try
            {
                if (req.HttpMethod != "POST")
                    throw new Falha(405, "só POST");
                if (caminho == "/standin/apresentar")
                    r = familia == "json" ? ApresentarJson(consulta) : ApresentarQs(consulta);
                else if (familia == "json")
                    r = AtenderJson(caminho, consulta, texto, corpo);
                else
                    r = AtenderQs(p, caminho, consulta, texto);
            }
            catch (Falha f)
            {
                r = Erro(f.Status, f.Message);
            }
            catch (Exception ex)
            {
                r = Erro(500, ex.Message);
            }

            try
            {
                var resp = contexto.Response;
                resp.StatusCode = r.Status;
                resp.ContentType = r.Tipo;
                resp.ContentLength64 = r.Corpo.Length;
                resp.OutputStream.Write(r.Corpo, 0, r.Corpo.Length);
                resp.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"{ip}:{p} -> resposta não entregue: {Curto(ex.Message)}");
                return;
            }
            Console.WriteLine($"{ip}:{p} -> {r.Status} " + (r.Tipo.StartsWith("image") ? $"[{r.Corpo.Length} bytes {r.Tipo}]" : Curto(Encoding.UTF8.GetString(r.Corpo))));
        }

        // ------------------------------------------------------------------ JSON family

        private static Resposta AtenderJson(string caminho, Dictionary<string, string> consulta, string texto, byte[] corpo)
        {
            if (!caminho.StartsWith("/") || !caminho.EndsWith(".fcgi"))
                throw new Falha(404, "caminho desconhecido: " + caminho);
            string comando = caminho.Substring(1, caminho.Length - 6);

            lock (trava)
            {
                if (comando != "login")
                {
                    if (!consulta.TryGetValue("session", out string sessao) || !sessoes.Contains(sessao))
                        throw new Falha(401, "sessão inválida");
                }
                // Commands whose body is not JSON.
                if (comando == "user_set_image")
                    return DefinirFoto(IdDaConsulta(consulta), corpo);
                if (comando == "user_get_image")
                {
                    long idFoto = IdDaConsulta(consulta);
                    if (!fotos.TryGetValue(idFoto, out byte[] foto))
                        throw new Falha(404, $"usuário {idFoto} sem foto");
                    return new Resposta { Tipo = foto[0] == 0x89 ? "image/png" : "image/jpeg", Corpo = foto };
                }

                var j = LerJson(texto == "" ? "{}" : texto);
                switch (comando)
                {
                    case "login":
                        if ((string)j["login"] != loginEquip || (string)j["password"] != senhaEquip)
                            throw new Falha(401, "login ou senha incorretos");
                        string nova = Hex(Aleatorio(12));
                        sessoes.Add(nova);
                        Mudou($"sessão aberta {nova}");
                        return Json(new JObject { ["session"] = nova });
                    case "create_objects":
                        return CriarObjetos(j);
                    case "modify_objects":
                        return ModificarObjetos(j);
                    case "destroy_objects":
                        return DestruirObjetos(j);
                    case "load_objects":
                        return CarregarObjetos(j);
                    case "set_configuration":
                        foreach (var secao in j.Properties())
                        {
                            if (!(configuracao[secao.Name] is JObject atual))
                                configuracao[secao.Name] = atual = new JObject();
                            foreach (var chave in ((JObject)secao.Value).Properties())
                            {
                                Mudou($"configuração {secao.Name}.{chave.Name}: \"{atual[chave.Name]}\" -> \"{chave.Value}\"");
                                atual[chave.Name] = chave.Value.DeepClone();
                            }
                        }
                        return Json(new JObject());
                    case "get_configuration":
                        var lida = new JObject();
                        foreach (var secao in j.Properties())
                        {
                            var valores = new JObject();
                            foreach (var chave in (JArray)secao.Value)
                                valores[(string)chave] = configuracao[secao.Name]?[(string)chave]?.DeepClone() ?? "";
                            lida[secao.Name] = valores;
                        }
                        return Json(lida);
                    case "user_hash_password":
                        string senha = (string)j["password"] ?? throw new Falha(400, "falta password");
                        string sal = Hex(Aleatorio(16));
                        Mudou($"hash gerado (sal {sal})");
                        return Json(new JObject { ["password"] = Hash(senha, sal), ["salt"] = sal });
                    case "remote_user_authorization":
                        var feito = Autorizar(j);
                        return Json(new JObject { ["event"] = feito["event"], ["actions"] = feito["actions"] });
                    case "remote_enroll":
                        return CadastroRemoto(j);
                    default:
                        throw new Falha(404, "comando desconhecido: " + comando);
                }
            }
        }

        private static List<JObject> Tabela(JObject j)
        {
            string nome = (string)j["object"];
            if (nome == null || !objetos.TryGetValue(nome, out var tabela))
                throw new Falha(400, "objeto desconhecido: " + nome);
            return tabela;
        }

        // where as the program sends it: {"<object>":{"<field>":<value>, ...}}, every field equal.
        private static Func<JObject, bool> Filtro(string nome, JToken where)
        {
            if (where == null)
                return o => true;
            var condicoes = new List<JProperty>();
            foreach (var tabela in ((JObject)where).Properties())
            {
                if (tabela.Name != nome)
                    throw new Falha(400, $"where sobre {tabela.Name} não vale para {nome}");
                condicoes.AddRange(((JObject)tabela.Value).Properties());
            }
            return o => condicoes.All(c => o[c.Name] != null && o[c.Name].ToString() == c.Value.ToString());
        }

        private static long ProximoId(string nome)
        {
            return objetos[nome].Count == 0 ? 1 : objetos[nome].Max(o => (long)o["id"]) + 1;
        }

        private static Resposta CriarObjetos(JObject j)
        {
            var tabela = Tabela(j);
            string nome = (string)j["object"];
            var novos = new List<JObject>();
            foreach (JObject valores in (JArray)j["values"])
            {
                var novo = (JObject)valores.DeepClone();
                if (novo["id"] == null)
                    novo.AddFirst(new JProperty("id", tabela.Concat(novos).Select(o => (long)o["id"]).DefaultIfEmpty(0).Max() + 1));
                long id = (long)novo["id"];
                if (tabela.Concat(novos).Any(o => (long)o["id"] == id))
                    throw new Falha(400, $"{nome}.id {id} já existe");
                novos.Add(novo);
            }
            var ids = new JArray();
            foreach (var novo in novos)
            {
                tabela.Add(novo);
                ids.Add(novo["id"]);
                Mudou($"{nome} + {novo.ToString(Formatting.None)}");
            }
            return Json(new JObject { ["ids"] = ids });
        }

        private static Resposta ModificarObjetos(JObject j)
        {
            var tabela = Tabela(j);
            string nome = (string)j["object"];
            var valores = (JObject)j["values"];
            var alvos = tabela.Where(Filtro(nome, j["where"])).ToList();
            foreach (var o in alvos)
            {
                foreach (var campo in valores.Properties())
                    o[campo.Name] = campo.Value.DeepClone();
                Mudou($"{nome} ~ {o.ToString(Formatting.None)}");
            }
            return Json(new JObject { ["changes"] = alvos.Count });
        }

        private static Resposta DestruirObjetos(JObject j)
        {
            var tabela = Tabela(j);
            string nome = (string)j["object"];
            var alvos = tabela.Where(Filtro(nome, j["where"])).ToList();
            foreach (var o in alvos)
            {
                tabela.Remove(o);
                Mudou($"{nome} - {o.ToString(Formatting.None)}");
                // A user's photo goes with it.
                if (nome == "users" && fotos.Remove((long)o["id"]))
                    Mudou($"foto do usuário {o["id"]} apagada");
            }
            return Json(new JObject { ["changes"] = alvos.Count });
        }

        private static Resposta CarregarObjetos(JObject j)
        {
            var tabela = Tabela(j);
            string nome = (string)j["object"];
            var achados = tabela.Where(Filtro(nome, j["where"])).OrderBy(o => (long)o["id"]).ToList();
            var lista = new JArray();
            // The only fields the program asks for: ["COUNT(*)"].
            if (j["fields"] != null)
            {
                lista.Add(new JObject { ["COUNT(*)"] = achados.Count });
                return Json(new JObject { [nome] = lista });
            }
            // As in SQL: a negative offset counts as 0, a negative or missing limit as no limit.
            int offset = Math.Max(0, (int?)j["offset"] ?? 0);
            int limit = (int?)j["limit"] ?? -1;
            foreach (var o in achados.Skip(offset).Take(limit < 0 ? int.MaxValue : limit))
                lista.Add(o.DeepClone());
            return Json(new JObject { [nome] = lista });
        }

        // Carries out the actions of an authorised event and logs the access; gives back what it did.
        private static JObject Autorizar(JObject j)
        {
            int evento = (int?)j["event"] ?? 0;
            long usuario = (long?)j["user_id"] ?? 0;
            int portal = (int?)j["portal_id"] ?? 1;
            var feitas = new JArray();
            if (evento == 7)
            {
                foreach (JObject acao in (JArray)j["actions"] ?? new JArray())
                {
                    string nomeAcao = (string)acao["action"];
                    string parametros = (string)acao["parameters"] ?? "";
                    var valores = parametros.Split(',').Select(pv => pv.Trim().Split('='))
                        .Where(pv => pv.Length > 1).GroupBy(pv => pv[0]).ToDictionary(g => g.Key, g => g.First()[1]);
                    switch (nomeAcao)
                    {
                        case "catra":
                            if (!valores.TryGetValue("allow", out string sentido) || !new[] { "clockwise", "anticlockwise", "both" }.Contains(sentido))
                                throw new Falha(400, $"catra sem sentido válido: \"{parametros}\"");
                            giros++;
                            Mudou($"giro {giros} liberado sentido {sentido} para usuário {usuario}");
                            feitas.Add($"catra {sentido}");
                            break;
                        case "sec_box":
                            valores.TryGetValue("id", out string rele);
                            Mudou($"{nomeAcao} {rele} aberto para usuário {usuario} (parameters \"{parametros}\")");
                            feitas.Add($"{nomeAcao} {rele}");
                            break;
                        default:
                            throw new Falha(400, "ação desconhecida: " + nomeAcao);
                    }
                }
            }
            RegistrarAcesso(usuario, evento, portal);
            return new JObject { ["event"] = evento, ["actions"] = feitas };
        }

        private static void RegistrarAcesso(long usuario, int evento, int portal)
        {
            // Field order user_id before time, one object per access.
            var log = new JObject
            {
                ["id"] = ProximoId("access_logs"), ["user_id"] = usuario, ["time"] = Agora(), ["event"] = evento,
                ["device_id"] = idProprio, ["portal_id"] = portal
            };
            objetos["access_logs"].Add(log);
            Mudou($"access_logs + {log.ToString(Formatting.None)}");
        }

        private static long IdDaConsulta(Dictionary<string, string> consulta)
        {
            if (!consulta.TryGetValue("user_id", out string texto))
                throw new Falha(400, "falta user_id");
            return long.Parse(texto);
        }

        private static Resposta DefinirFoto(long usuario, byte[] imagem)
        {
            if (!objetos["users"].Any(u => (long)u["id"] == usuario))
                throw new Falha(400, $"usuário {usuario} não existe");
            bool jpeg = imagem.Length > 2 && imagem[0] == 0xFF && imagem[1] == 0xD8;
            bool png = imagem.Length > 4 && imagem[0] == 0x89 && imagem[1] == 'P' && imagem[2] == 'N' && imagem[3] == 'G';
            if (!jpeg && !png)
                throw new Falha(400, "a imagem não é JPEG nem PNG");
            fotos[usuario] = imagem;
            Mudou($"foto do usuário {usuario}: {imagem.Length} bytes {(jpeg ? "JPEG" : "PNG")}");
            return Json(new JObject());
        }

        // The reader's camera takes a picture of the person in front of it.
        private static Resposta CadastroRemoto(JObject j)
        {
            if ((string)j["type"] != "face")
                throw new Falha(400, "tipo de cadastro não suportado: " + (string)j["type"]);
            long usuario = (long)j["user_id"];
            var dono = objetos["users"].FirstOrDefault(u => (long)u["id"] == usuario);
            if (dono == null)
                throw new Falha(400, $"usuário {usuario} não existe");
            byte[] jpeg;
            using (var foto = new Bitmap(300, 400))
            using (var g = Graphics.FromImage(foto))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.FromArgb(200, 210, 220));
                g.FillEllipse(Brushes.Peru, 95, 70, 110, 140);
                g.FillEllipse(Brushes.SteelBlue, 40, 220, 220, 260);
                using (var fonte = new Font(FontFamily.GenericSansSerif, 12))
                {
                    g.DrawString($"{usuario} {dono["name"]}", fonte, Brushes.Black, 10, 10);
                    g.DrawString(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), fonte, Brushes.Black, 10, 30);
                }
                foto.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            Mudou($"rosto do usuário {usuario} capturado: {jpeg.Length} bytes JPEG");
            return Json(new JObject { ["success"] = true, ["user_id"] = usuario, ["user_image"] = Convert.ToBase64String(jpeg) });
        }

        // A person at the reader: identified by user_id (face or card) or by user_id + senha (keypad).
        // With an event server (online_client.server_id naming a devices row) the device asks it with
        // new_user_identified and does what the answer says; without one it lets known users through.
        private static Resposta ApresentarJson(Dictionary<string, string> consulta)
        {
            long usuario = IdDaConsulta(consulta);
            string nome = "";
            string urlServidor = null;
            bool identificado;
            bool temFoto;
            lock (trava)
            {
                var dono = objetos["users"].FirstOrDefault(u => (long)u["id"] == usuario);
                identificado = dono != null && (!consulta.TryGetValue("senha", out string senha) || Hash(senha, (string)dono["salt"] ?? "") == (string)dono["password"]);
                if (identificado)
                    nome = (string)dono["name"] ?? "";
                temFoto = fotos.ContainsKey(usuario);
                string idServidor = (string)configuracao["online_client"]?["server_id"];
                urlServidor = (string)objetos["devices"].FirstOrDefault(d => d["id"].ToString() == idServidor && (long)d["id"] != idProprio)?["ip"];
            }
            long idEnviado = identificado ? usuario : 0;
            if (urlServidor == null)
            {
                lock (trava)
                {
                    var feito = Autorizar(new JObject
                    {
                        ["event"] = identificado ? 7 : 3, ["user_id"] = idEnviado, ["portal_id"] = 1,
                        ["actions"] = new JArray(new JObject { ["action"] = "catra", ["parameters"] = "allow=both" })
                    });
                    return Json(new JObject { ["modo"] = "local", ["event"] = feito["event"], ["actions"] = feito["actions"] });
                }
            }

            string corpo = $"identifier_id=0&component_id=810373889&event=7&duress=0&time={Agora()}&portal_id=1" +
                           $"&user_id={idEnviado}&user_name={Uri.EscapeDataString(nome)}&user_has_image={(temFoto ? 1 : 0)}&device_id={idProprio}";
            string resposta = Postar(urlServidor.TrimEnd('/') + "/new_user_identified.fcgi", corpo, "application/x-www-form-urlencoded");
            int inicio = resposta.IndexOf('{');
            if (inicio < 0)
            {
                Mudou("o servidor não deu resposta: ninguém passa");
                return Json(new JObject { ["modo"] = "online", ["resposta"] = resposta });
            }
            var resultado = (JObject)JObject.Parse(resposta.Substring(inicio))["result"];
            lock (trava)
            {
                var feito = Autorizar(new JObject
                {
                    ["event"] = resultado["event"], ["user_id"] = idEnviado, ["portal_id"] = resultado["portal_id"] ?? 1,
                    ["actions"] = resultado["actions"]
                });
                Mudou($"mensagem no visor: {resultado["message"]}");
                return Json(new JObject { ["modo"] = "online", ["event"] = feito["event"], ["actions"] = feito["actions"], ["message"] = resultado["message"] });
            }
        }

        // ------------------------------------------------------------------ query-string family

        private static Resposta AtenderQs(int p, string caminho, Dictionary<string, string> consulta, string texto)
        {
            lock (trava)
            {
                if (p == 8056)
                {
                    if (caminho != "/adicionar_usuario")
                        throw new Falha(404, "caminho desconhecido: " + caminho);
                    var aluno = LerJson(texto);
                    string idAluno = (string)aluno["IDALUNO"];
                    if (string.IsNullOrEmpty(idAluno))
                        throw new Falha(400, "falta IDALUNO");
                    return GuardarUsuarioQs(idAluno, new JObject
                    {
                        ["id"] = idAluno, ["nome"] = (string)aluno["T_NOMECOMPLETO"] ?? "", ["cpf"] = (string)aluno["N_CPF"] ?? ""
                    });
                }
                switch (caminho)
                {
                    case "/salvaOperacao":
                        Mudou($"modo online \"{online}\" -> \"{Valor(consulta, "online")}\", servidor \"{servidor}\" -> \"{Valor(consulta, "servidor")}\"");
                        online = Valor(consulta, "online");
                        servidor = Valor(consulta, "servidor");
                        return Json(new JObject { ["online"] = online, ["servidor"] = servidor });
                    case "/salvaUsuario":
                        string id = Valor(consulta, "id");
                        if (id == "")
                            throw new Falha(400, "falta id");
                        return GuardarUsuarioQs(id, new JObject
                        {
                            ["id"] = id, ["nome"] = Valor(consulta, "nome"), ["cartao"] = Valor(consulta, "cartao"), ["senha"] = Valor(consulta, "senha")
                        });
                    case "/updateUsuario":
                        if (!usuariosQs.TryGetValue(Valor(consulta, "id"), out var usuario))
                            throw new Falha(404, $"usuário \"{Valor(consulta, "id")}\" não existe");
                        foreach (var campo in new[] { "nome", "cartao", "senha" }.Where(consulta.ContainsKey))
                            usuario[campo] = consulta[campo];
                        Mudou($"usuário ~ {usuario.ToString(Formatting.None)}");
                        return Json(usuario);
                    case "/excluirUsuario":
                        if (!usuariosQs.TryGetValue(Valor(consulta, "id"), out var excluido))
                            throw new Falha(404, $"usuário \"{Valor(consulta, "id")}\" não existe");
                        usuariosQs.Remove(Valor(consulta, "id"));
                        Mudou($"usuário - {excluido.ToString(Formatting.None)}");
                        return Json(new JObject { ["excluido"] = excluido["id"] });
                    case "/liberacaoGiro":
                        return Json(Girar(Valor(consulta, "libera"), "liberação"));
                    default:
                        throw new Falha(404, "caminho desconhecido: " + caminho);
                }
            }
        }

        private static string Valor(Dictionary<string, string> consulta, string chave)
        {
            return consulta.TryGetValue(chave, out string v) ? v : "";
        }

        private static Resposta GuardarUsuarioQs(string id, JObject novo)
        {
            bool existia = usuariosQs.TryGetValue(id, out var antigo);
            if (existia)
                foreach (var campo in antigo.Properties().Where(a => novo[a.Name] == null))
                    novo[campo.Name] = campo.Value;
            usuariosQs[id] = novo;
            Mudou($"usuário {(existia ? "~" : "+")} {novo.ToString(Formatting.None)}");
            return Json(novo);
        }

        // libera / sentidoGiro: 1 both ways, 2 clockwise, 3 anticlockwise.
        private static JObject Girar(string libera, string motivo)
        {
            string sentido = libera == "1" ? "ambos" : libera == "2" ? "horário" : libera == "3" ? "anti-horário" : null;
            if (sentido == null)
                throw new Falha(400, $"libera inválido: \"{libera}\"");
            giros++;
            Mudou($"giro {giros} liberado sentido {sentido} ({motivo})");
            return new JObject { ["giro"] = giros, ["sentido"] = sentido };
        }

        // A person at the reader: id (card or face) or id + senha (keypad). Online, the device asks
        // its server (recebeAcessos / recebeSenha) and turns when the answer says liberacao 1.
        private static Resposta ApresentarQs(Dictionary<string, string> consulta)
        {
            string id = Valor(consulta, "id");
            bool comSenha = consulta.ContainsKey("senha");
            string urlServidor;
            lock (trava)
            {
                urlServidor = online == "1" && servidor != "" ? servidor.TrimEnd('/') : null;
                if (urlServidor == null)
                {
                    bool conhecido = usuariosQs.TryGetValue(id, out var usuario) && (!comSenha || (string)usuario["senha"] == consulta["senha"]);
                    if (!conhecido)
                    {
                        Mudou($"usuário \"{id}\" bloqueado (modo local)");
                        return Json(new JObject { ["modo"] = "local", ["liberacao"] = 2 });
                    }
                    return Json(new JObject { ["modo"] = "local", ["liberacao"] = 1, ["giro"] = Girar("1", $"usuário {id}, modo local") });
                }
            }
            string url = comSenha
                ? $"{urlServidor}/recebeSenha?id={Uri.EscapeDataString(id)}&senha={Uri.EscapeDataString(consulta["senha"])}"
                : $"{urlServidor}/recebeAcessos?id={Uri.EscapeDataString(id)}";
            string resposta = Postar(url, "", "text/plain");
            int inicio = resposta.IndexOf('{');
            if (inicio < 0)
            {
                Mudou("o servidor não deu resposta: ninguém passa");
                return Json(new JObject { ["modo"] = "online", ["resposta"] = resposta });
            }
            var decisao = JObject.Parse(resposta.Substring(inicio));
            lock (trava)
            {
                if ((int)decisao["liberacao"] != 1)
                {
                    Mudou($"usuário \"{id}\" bloqueado pelo servidor");
                    return Json(new JObject { ["modo"] = "online", ["liberacao"] = decisao["liberacao"] });
                }
                return Json(new JObject { ["modo"] = "online", ["liberacao"] = 1, ["giro"] = Girar(decisao["sentidoGiro"].ToString(), $"usuário {id}, servidor") });
            }
        }

        // ------------------------------------------------------------------ common

        // One POST to the event server from the device's own address (the server finds the device by
        // it), headers and body in a single write (the access server reads one block), then
        // everything up to the close. Gives back the raw answer, "" when none.
        private static string Postar(string url, string corpo, string tipo)
        {
            var uri = new Uri(url);
            byte[] dados = Encoding.UTF8.GetBytes(corpo);
            byte[] cabecalho = Encoding.ASCII.GetBytes(
                $"POST {uri.PathAndQuery} HTTP/1.1\r\nHost: {uri.Host}:{uri.Port}\r\nContent-Type: {tipo}\r\nContent-Length: {dados.Length}\r\nConnection: close\r\n\r\n");
            Console.WriteLine($"{ip} => POST {url} {Curto(corpo)}");
            try
            {
                using (var cliente = new TcpClient(new IPEndPoint(IPAddress.Parse(ip), 0)))
                {
                    cliente.Connect(uri.Host, uri.Port);
                    cliente.ReceiveTimeout = 10000;
                    var fluxo = cliente.GetStream();
                    fluxo.Write(cabecalho.Concat(dados).ToArray(), 0, cabecalho.Length + dados.Length);
                    var recebido = new MemoryStream();
                    var bloco = new byte[4096];
                    int n;
                    try
                    {
                        while ((n = fluxo.Read(bloco, 0, bloco.Length)) > 0)
                            recebido.Write(bloco, 0, n);
                    }
                    catch (IOException)
                    {
                        // Timeout or reset: keep what came.
                    }
                    string resposta = Encoding.UTF8.GetString(recebido.ToArray());
                    Console.WriteLine($"{ip} <= {Curto(resposta)}");
                    return resposta;
                }
            }
            catch (SocketException ex)
            {
                Console.WriteLine($"{ip} <= erro: {ex.Message}");
                return "";
            }
        }

        private static void Mudou(string mudanca)
        {
            Console.WriteLine($"{ip}    * {mudanca}");
        }

        // The parser lets an empty value through ("user_id":,) as undefined; a device refuses it.
        private static JObject LerJson(string texto)
        {
            var j = JObject.Parse(texto);
            if (j.Descendants().Any(t => t.Type == JTokenType.Undefined))
                throw new Falha(400, "JSON inválido: valor vazio");
            return j;
        }

        private static Resposta Json(JObject j)
        {
            return new Resposta { Corpo = Encoding.UTF8.GetBytes(j.ToString(Formatting.None)) };
        }

        private static Resposta Erro(int status, string mensagem)
        {
            var r = Json(new JObject { ["error"] = mensagem });
            r.Status = status;
            return r;
        }

        // Seconds since 1970 of the device's wall clock, as a reader keeps its log times.
        private static long Agora()
        {
            return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        private static byte[] Aleatorio(int n)
        {
            var b = new byte[n];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(b);
            return b;
        }

        private static string Hex(byte[] b)
        {
            return string.Concat(b.Select(x => x.ToString("x2")));
        }

        private static string Hash(string senha, string sal)
        {
            using (var sha = SHA256.Create())
                return Hex(sha.ComputeHash(Encoding.UTF8.GetBytes(senha + sal)));
        }

        private static string Curto(string texto)
        {
            texto = texto.Replace("\r", "").Replace("\n", " ");
            return texto.Length > 300 ? texto.Substring(0, 300) + "..." : texto;
        }
    }
}
