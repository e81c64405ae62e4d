/*
 * Stand-in for the gym's outgoing mail server (SMTP submission, port 587, STARTTLS, AUTH), which this machine lacks.
 * Usage: mono SmtpStandIn.exe --dir <folder> (listens on 127.0.0.1:587)
 * At start it makes a self-signed certificate for "localhost" with openssl and adds it to this user's Mono trust store
 * (cert-sync --user), so a client run by the same user with EnableSsl = true validates it unchanged; certificates
 * left there by stand-ins no longer running are removed first.
 * Each message received is written into the folder as one .eml file: the envelope first (X-Envelope-From,
 * X-Envelope-To, X-Auth-User lines), then the message as sent (headers, body, attachments).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SmtpStandIn
{
    class Program
    {
        const string NomeServidor = "localhost";
        static readonly Encoding Bytes = Encoding.GetEncoding("ISO-8859-1");
        static string pasta;
        static X509Certificate2 certificado;
        static int contador;

        static int Main(string[] args)
        {
            if (args.Length != 2 || args[0] != "--dir")
            {
                Console.Error.WriteLine("uso: mono SmtpStandIn.exe --dir <pasta>");
                return 2;
            }
            pasta = args[1];
            Directory.CreateDirectory(pasta);
            certificado = CriarCertificado();

            var ouvinte = new TcpListener(IPAddress.Loopback, 587);
            ouvinte.Start();
            Console.WriteLine($"SMTP ouvindo em 127.0.0.1:587, mensagens em {Path.GetFullPath(pasta)}");
            while (true)
            {
                TcpClient cliente = ouvinte.AcceptTcpClient();
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        // Self-signed certificate for "localhost"; the subject carries this process id (cert-sync mixes up certificates of the same subject).
        static X509Certificate2 CriarCertificado()
        {
            int pid = Process.GetCurrentProcess().Id;
            RemoverCertificadosAntigos(pid);
            string temp = Path.Combine(Path.GetTempPath(), "smtp-stand-in-" + pid);
            Directory.CreateDirectory(temp);
            string chave = Path.Combine(temp, "chave.pem");
            string cert = Path.Combine(temp, "cert.pem");
            string pfx = Path.Combine(temp, "cert.pfx");
            Rodar("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 3650 -subj \"/CN={NomeServidor}/O=SMTP stand-in/OU={pid}\" " +
                             $"-addext subjectAltName=DNS:{NomeServidor} -keyout \"{chave}\" -out \"{cert}\"");
            Rodar("openssl", $"pkcs12 -export -inkey \"{chave}\" -in \"{cert}\" -out \"{pfx}\" -passout pass:standin " +
                             "-keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            Rodar("cert-sync", $"--quiet --user \"{cert}\"");
            var resultado = new X509Certificate2(File.ReadAllBytes(pfx), "standin", X509KeyStorageFlags.Exportable);
            Directory.Delete(temp, true);
            return resultado;
        }

        // Mono's per-user trust store: legacy (certs) and BTLS (new-certs) folders.
        static void RemoverCertificadosAntigos(int pid)
        {
            string config = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            foreach (string loja in new[] { Path.Combine(config, ".mono", "certs", "Trust"), Path.Combine(config, ".mono", "new-certs", "Trust") })
            {
                if (!Directory.Exists(loja)) continue;
                foreach (string arquivo in Directory.GetFiles(loja))
                {
                    Match dono = Regex.Match(new X509Certificate2(arquivo).Subject, @"OU=(\d+), O=SMTP stand-in, CN=localhost");
                    if (dono.Success && (int.Parse(dono.Groups[1].Value) == pid || !ProcessoVivo(int.Parse(dono.Groups[1].Value))))
                        File.Delete(arquivo);
                }
            }
        }

        static bool ProcessoVivo(int pid)
        {
            try { Process.GetProcessById(pid); return true; }
            catch (ArgumentException) { return false; }
        }

        static void Rodar(string programa, string argumentos)
        {
            var info = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process processo = Process.Start(info))
            {
                string saida = processo.StandardOutput.ReadToEnd() + processo.StandardError.ReadToEnd();
                processo.WaitForExit();
                if (processo.ExitCode != 0)
                    throw new Exception($"{programa} {argumentos} falhou ({processo.ExitCode}): {saida}");
            }
        }

        static void Atender(TcpClient cliente)
        {
            Stream fluxo = cliente.GetStream();
            var leitor = new StreamReader(fluxo, Bytes);
            bool tls = false;
            string usuario = null;
            string remetente = null;
            var destinatarios = new List<string>();

            void Responder(string linha)
            {
                byte[] dados = Bytes.GetBytes(linha + "\r\n");
                fluxo.Write(dados, 0, dados.Length);
                fluxo.Flush();
            }

            try
            {
                Responder($"220 {NomeServidor} ESMTP stand-in");
                string linha;
                while ((linha = leitor.ReadLine()) != null)
                {
                    int espaco = linha.IndexOf(' ');
                    string comando = (espaco < 0 ? linha : linha.Substring(0, espaco)).ToUpperInvariant();
                    string argumento = espaco < 0 ? "" : linha.Substring(espaco + 1).Trim();

                    switch (comando)
                    {
                        case "EHLO":
                            Responder($"250-{NomeServidor} ola {argumento}");
                            // Before STARTTLS only STARTTLS is offered and after it only AUTH
                            // LOGIN, so a client must send EHLO, STARTTLS, EHLO and AUTH, in that
                            // order, before MAIL is accepted.
                            Responder(tls ? "250-AUTH LOGIN" : "250-STARTTLS");
                            Responder("250 8BITMIME");
                            break;
                        case "STARTTLS":
                            if (tls) { Responder("503 5.5.1 TLS ja ativo"); break; }
                            Responder("220 2.0.0 Pronto para TLS");
                            var ssl = new SslStream(fluxo, false);
                            ssl.AuthenticateAsServer(certificado, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                            fluxo = ssl;
                            leitor = new StreamReader(fluxo, Bytes);
                            tls = true;
                            usuario = null;
                            remetente = null;
                            destinatarios.Clear();
                            break;
                        case "AUTH":
                            if (!tls) { Responder("530 5.7.0 Use STARTTLS primeiro"); break; }
                            usuario = Autenticar(argumento, leitor, Responder);
                            if (usuario == null) Responder("535 5.7.8 Autenticacao invalida");
                            else Responder("235 2.7.0 Autenticado");
                            break;
                        case "MAIL":
                            if (usuario == null) { Responder("530 5.7.0 Autenticacao necessaria"); break; }
                            // The address is whatever lies between the first < and >, unchecked; a
                            // malformed argument is stored as an empty address and still answered
                            // 250, where RFC 5321 has a server reply 501 to a syntax error in
                            // parameters.
                            remetente = Endereco(argumento);
                            destinatarios.Clear();
                            Responder("250 2.1.0 Ok");
                            break;
                        case "RCPT":
                            if (remetente == null) { Responder("503 5.5.1 MAIL primeiro"); break; }
                            destinatarios.Add(Endereco(argumento));
                            Responder("250 2.1.5 Ok");
                            break;
                        case "DATA":
                            if (destinatarios.Count == 0) { Responder("503 5.5.1 RCPT primeiro"); break; }
                            Responder("354 Termine com <CRLF>.<CRLF>");
                            var mensagem = new StringBuilder();
                            mensagem.Append("X-Envelope-From: ").Append(remetente).Append("\r\n");
                            foreach (string destinatario in destinatarios)
                                mensagem.Append("X-Envelope-To: ").Append(destinatario).Append("\r\n");
                            mensagem.Append("X-Auth-User: ").Append(usuario).Append("\r\n");
                            string linhaDados;
                            // If the connection closes before the lone dot line, ReadLine gives
                            // null, the loop ends, and the partial text is still written to the
                            // folder, whereas an SMTP server accepts a message only after the
                            // final dot; no size limit is applied either.
                            while ((linhaDados = leitor.ReadLine()) != null && linhaDados != ".")
                                mensagem.Append(linhaDados.StartsWith(".") ? linhaDados.Substring(1) : linhaDados).Append("\r\n");
                            string arquivo = Gravar(mensagem.ToString());
                            remetente = null;
                            destinatarios.Clear();
                            Responder("250 2.0.0 Ok: gravada em " + Path.GetFileName(arquivo));
                            break;
                        case "QUIT":
                            Responder("221 2.0.0 Tchau");
                            return;
                        // HELO, RSET, NOOP and VRFY also land here and get 502, although RFC 5321
                        // has a server implement all four; a client that sends RSET between
                        // messages is refused.
                        default:
                            Responder("502 5.5.2 Comando desconhecido");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Conexao encerrada: " + ex.Message);
            }
            finally
            {
                fluxo.Dispose();
                cliente.Close();
            }
        }

        // AUTH LOGIN, as Mono's SmtpClient sends it (no initial response); any password is taken, the user is recorded.
        static string Autenticar(string argumento, StreamReader leitor, Action<string> responder)
        {
            if (!argumento.Equals("LOGIN", StringComparison.OrdinalIgnoreCase)) return null;
            string usuario64 = Pedir("334 VXNlcm5hbWU6", leitor, responder);
            string senha64 = Pedir("334 UGFzc3dvcmQ6", leitor, responder);
            if (usuario64 == null || senha64 == null) return null;
            return Encoding.UTF8.GetString(Convert.FromBase64String(usuario64));
        }

        static string Pedir(string desafio, StreamReader leitor, Action<string> responder)
        {
            responder(desafio);
            return leitor.ReadLine()?.Trim();
        }

        // "FROM:<a@b> SIZE=10" -> "a@b"
        static string Endereco(string argumento)
        {
            int abre = argumento.IndexOf('<');
            int fecha = argumento.IndexOf('>');
            return abre >= 0 && fecha > abre ? argumento.Substring(abre + 1, fecha - abre - 1) : "";
        }

        static string Gravar(string conteudo)
        {
            string nome = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref contador)}.eml";
            string arquivo = Path.Combine(pasta, nome);
            File.WriteAllText(arquivo, conteudo, Bytes);
            Console.WriteLine("Mensagem gravada: " + arquivo);
            return arquivo;
        }
    }
}
