/*
 * Answers one raw HTTP request already read from a device socket, choosing a route by the prefix
 * of the request text and replying on that same socket. liberaIDBIO replies OK at once and then,
 * for a student inside a schedule window and not expired, posts a release to the first registered
 * equipment. recebeAcessos and recebeSenha reply with a small JSON release code and turn
 * direction. new_user_identified.fcgi finds the calling equipment by its IP address and sends a
 * per-model JSON result through SendAccessAnswer. Every route reads rows through Banco.RodaScript,
 * passes values through static Globais fields and mostly resets them after answering.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_MonitorConexao : Form
    {
        /// <summary>
        /// ClientThread calls this with the decoded request text and the open socket, and shuts
        /// down and closes that socket as soon as the call returns. Being async void, the call
        /// returns to ClientThread at the first await that does not complete at once, which only
        /// the liberaIDBIO route can reach; every other route runs to its end on the calling
        /// thread, so its reply is written before the socket is closed.
        /// </summary>
        internal static async void TrataRequisicao(string requestData, Socket clientSocket)
        {
            // Each route is picked by StartsWith on the whole request text, so the method and path
            // must be its very first bytes, and anything after the prefix, such as a query string,
            // still selects the route. The prefixes are tested in this order and are
            // case-sensitive; a request that matches none of them falls through to the 404 reply
            // at the end.
            if (requestData.StartsWith("POST /API/device_is_alive"))
            {
                // A liveness probe only gets the empty reply; no query runs and no Globais field
                // changes.
                SendEmptyResponse(clientSocket);
            }
            else if (requestData.StartsWith("POST /API/liberaIDBIO"))
            {
                // Any exception raised while extracting or converting the id, querying the
                // database or reading the equipment row ends in the catch at the bottom of this
                // route, which prints it and writes a 500 reply.
                try
                {
                    // The id is the text between "userId=" and the first " HTTP", so userId must
                    // be the last query parameter. For "POST /API/liberaIDBIO?userId=42 HTTP/1.1",
                    // startIndex points at the 'u', the slice starts seven characters later and
                    // stops before the space, giving "42". If another parameter follows, the slice
                    // keeps it, as in "42&time=5", and the conversion below throws.
                    int startIndex = requestData.IndexOf("userId=");
                    int endIndex = requestData.IndexOf(" HTTP");
                    // When "userId=" is absent IndexOf returns -1, so the slice starts at index 6
                    // of the request line and is not a number; when the computed length is
                    // negative Substring throws. Both cases end in the 500 reply.
                    string idRecebido = requestData.Substring(startIndex + "userId=".Length, endIndex - (startIndex + "userId=".Length));

                    // Convert.ToInt64 throws FormatException for anything but an optionally signed
                    // integer and OverflowException beyond the long range, both ending in the 500
                    // reply. From here on the queries and the photo call receive the parsed
                    // number, not the raw text.
                    long idAlunoRec = Convert.ToInt64(idRecebido);

                    // Assignment, not append: each request of this route starts textoLog afresh,
                    // so turn-event lines that ClientThread appended earlier are dropped here, and
                    // the next lines of this route add to the new text.
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idAlunoRec.ToString();

                    // Only the first row of the result is read, and only the full name column is
                    // requested.
                    DataTable consultaNome = Banco.RodaScript($"SELECT T_NOMECOMPLETO FROM tb_aluno WHERE N_IDALUNO = '{idAlunoRec}'");
                    // With no matching row nomeAlunoCadastroEquip is left as it was, so the log
                    // line below repeats the name stored by an earlier request.
                    if (consultaNome.Rows.Count > 0)
                    {
                        Globais.nomeAlunoCadastroEquip = consultaNome.Rows[0]["T_NOMECOMPLETO"].ToString();
                    }

                    Globais.textoLog += "\r\nNome: " + Globais.nomeAlunoCadastroEquip;

                    // Application.OpenForms is searched for the first open F_MonitorConexao; when
                    // none is open the photo step is skipped and the request continues unchanged.
                    F_MonitorConexao formControle = Application.OpenForms.OfType<F_MonitorConexao>().FirstOrDefault();
                    if (formControle != null)
                    {
                        // ExibirFoto is an instance method, so it needs the form found above; it
                        // receives the parsed numeric id.
                        formControle.ExibirFoto(idAlunoRec);
                    }
                    // Content-Length is 2 because the body is exactly the two bytes "OK"; changing
                    // the body means changing the header to its UTF-8 byte count.
                    string responseMessage = "HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 2\r\n\r\nOK";

                    // The OK goes out before the schedule and expiry checks, so the device gets
                    // the same reply whether or not access is granted; the release itself, if any,
                    // is a separate outgoing HTTP request further down. Sending it here, before
                    // the first await, also makes it leave before ClientThread closes the socket.
                    SendResponse(clientSocket, responseMessage);

                    // Globais.idAluno holds the id as text for the queries and the report INSERT
                    // below, and is cleared again only at the end of the released path or when the
                    // student row is missing.
                    Globais.idAluno = idAlunoRec.ToString();
                    // The schedule check descends four levels, student row, non-null N_IDHORARIO,
                    // integer N_IDHORARIO and at least one range row, and each level that fails
                    // sets horarioNoIntervalo to false, so every path through the check writes the
                    // flag before the decision reads it.
                    DataTable consultaHorario = Banco.RodaScript("SELECT N_IDHORARIO FROM tb_aluno WHERE N_IDALUNO = '" + Globais.idAluno + "'");
                    if (consultaHorario.Rows.Count > 0)
                    {
                        // A student without an assigned schedule, stored as NULL, is treated as
                        // outside every window.
                        if (consultaHorario.Rows[0]["N_IDHORARIO"] != DBNull.Value)
                        {
                            // The column text must parse as an int; a value such as "3.0" or "abc"
                            // also counts as having no schedule.
                            if (int.TryParse(consultaHorario.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                            {
                                // All ranges of the student's schedule are fetched; one schedule
                                // can have several rows, each with its own start, end and weekday
                                // flags.
                                DataTable faixasDeHorario = Banco.RodaScript($"SELECT N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                                if (faixasDeHorario.Rows.Count > 0)
                                {
                                    // HH:mm gives a zero-padded 24-hour text, so comparing strings
                                    // orders times correctly: "09:05" sorts before "18:00". The
                                    // stored N_HORARIOINICIO and N_HORARIOFINAL must use the same
                                    // five-character form; a value like "9:00" sorts after "18:00"
                                    // because '9' is greater than '1'.
                                    string horarioAcesso = DateTime.Now.ToString("HH:mm");
                                    // DateTime.Now is local time, so both the weekday and the
                                    // clock text follow the time zone of the machine running this
                                    // code.
                                    DayOfWeek diaDaSemana = DateTime.Now.DayOfWeek;

                                    // Starts false so that a schedule whose rows never match
                                    // leaves the student outside the window.
                                    bool horarioValido = false;

                                    // The loop stops at the first range whose weekday flag is set
                                    // and whose times contain the current minute; later rows are
                                    // not examined.
                                    foreach (DataRow faixa in faixasDeHorario.Rows)
                                    {
                                        bool diaValido = false;
                                        // The weekday selects which flag column to read; a day
                                        // counts as open only when its text is exactly "1", so 0,
                                        // NULL (which becomes an empty string) or any other text
                                        // leaves it closed.
                                        switch (diaDaSemana)
                                        {
                                            case DayOfWeek.Monday:
                                                diaValido = faixa["N_SEGUNDA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Tuesday:
                                                diaValido = faixa["N_TERCA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Wednesday:
                                                diaValido = faixa["N_QUARTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Thursday:
                                                diaValido = faixa["N_QUINTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Friday:
                                                diaValido = faixa["N_SEXTA"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Saturday:
                                                diaValido = faixa["N_SABADO"].ToString() == "1";
                                                break;
                                            case DayOfWeek.Sunday:
                                                diaValido = faixa["N_DOMINGO"].ToString() == "1";
                                                break;
                                        }

                                        // Ranges whose day is closed are skipped before their
                                        // times are read.
                                        if (diaValido)
                                        {
                                            // A NULL time becomes an empty string, which every
                                            // clock text compares greater than, so a NULL start
                                            // never blocks while a NULL end always does.
                                            string horarioInicio = faixa["N_HORARIOINICIO"].ToString();
                                            string horarioFinal = faixa["N_HORARIOFINAL"].ToString();

                                            // Both bounds are inclusive and only minutes are
                                            // compared: with a range 08:00 to 18:00, the moment
                                            // 18:00:59 still passes because its text is "18:00",
                                            // while 18:01 fails. A range whose start is later than
                                            // its end, such as 22:00 to 02:00, contains no time at
                                            // all.
                                            if (horarioAcesso.CompareTo(horarioInicio) >= 0 && horarioAcesso.CompareTo(horarioFinal) <= 0)
                                            {
                                                horarioValido = true;
                                                break;
                                            }
                                        }
                                    }

                                    // The outcome goes into Globais.horarioNoIntervalo, the shared
                                    // flag that the release decision further down reads.
                                    if (horarioValido)
                                    {
                                        Globais.horarioNoIntervalo = true;
                                    }
                                    else
                                    {
                                        Globais.horarioNoIntervalo = false;
                                    }
                                }
                                else
                                {
                                    // A schedule id with no range rows also means outside the
                                    // window.
                                    Globais.horarioNoIntervalo = false;
                                }
                            }
                            else
                            {
                                Globais.horarioNoIntervalo = false;
                            }
                        }
                        else
                        {
                            Globais.horarioNoIntervalo = false;
                        }
                    }
                    else
                    {
                        Globais.horarioNoIntervalo = false;
                    }

                    // The first "time=" followed by digits anywhere in the request text, headers
                    // and body included, is read as seconds since the Unix epoch.
                    string padraoAccessDate = @"time=(\d+)";
                    Match matchDataAccess = Regex.Match(requestData, padraoAccessDate);

                    if (matchDataAccess.Success)
                    {
                        // A digit string too long for a long makes TryParse fail, and timeAcesso
                        // then keeps whatever value it already held.
                        if (long.TryParse(matchDataAccess.Groups[1].Value, out long accessDate))
                        {
                            // FromUnixTimeSeconds throws ArgumentOutOfRangeException for values
                            // beyond what DateTimeOffset can hold, which sends the route to the
                            // 500 reply; the result is UTC, unlike the local DateTime.Now used by
                            // this route's report row.
                            DateTime horaDoAcesso = DateTimeOffset.FromUnixTimeSeconds(accessDate).UtcDateTime;
                            Globais.timeAcesso = horaDoAcesso.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    DataTable resultado = new DataTable();
                    // strftime renders D_VENCIMENTO as day/month/year text, the form ParseExact
                    // reads further down; a NULL or unrecognized stored date yields NULL, which
                    // becomes an empty string and makes that parse throw into the 500 path.
                    resultado = Banco.RodaScript("SELECT N_IDALUNO, strftime('%d/%m/%Y', D_VENCIMENTO) AS D_VENCIMENTO_FORMATADO, N_TIPO FROM tb_aluno WHERE N_IDALUNO='" + Globais.idAluno + "'");
                    if (resultado.Rows.Count > 0)
                    {
                        DataRow row = resultado.Rows[0];
                        Globais.monitorVencimento = row["D_VENCIMENTO_FORMATADO"].ToString();
                        // row[2] is N_TIPO by its position in the SELECT list, so reordering the
                        // selected columns changes what this reads.
                        Globais.guardaTipoAcesso = row[2].ToString();
                    }
                    else
                    {
                        // With no student row the shared fields are cleared. The same missing row
                        // already set horarioNoIntervalo to false, so the empty monitorVencimento
                        // is never parsed.
                        Globais.idAluno = "";
                        Globais.nomeAlunoReconhecido = "";
                        Globais.monitorVencimento = "";
                        Globais.timeAcesso = "";
                        Globais.guardaIdEquip = "";
                        Globais.tipoDeAcesso = "";
                    }
                    // clientIp starts empty and is filled only after all four address groups
                    // parse, so any failed lookup leaves the release URL without a host.
                    object guardaIdEquip = null;
                    string clientIp = string.Empty;
                    try
                    {
                        // Reads every equipment row but uses only the first; there is no WHERE or
                        // ORDER BY, so the device that gets released does not depend on which
                        // device sent the request, and the row chosen among several is left to the
                        // database.
                        DataTable resultadoEquip = Banco.RodaScript("SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO FROM tb_equipamento");

                        if (resultadoEquip.Rows.Count > 0)
                        {
                            DataRow row = resultadoEquip.Rows[0];
                            guardaIdEquip = row["N_IDEQUIP"];
                            // The raw N_SENTIDO text becomes the libera value of the release URL,
                            // without any mapping.
                            Globais.sentidoGiroLiberacao = row["N_SENTIDO"].ToString();
                            string ipSequencial = row["N_IPEQUIPAMENTO"].ToString();
                            ipSequencial = ipSequencial.PadLeft(12, '0');
                            string ipDevice = string.Join(".", new[]
                            {
                        int.Parse(ipSequencial.Substring(0, 3)).ToString(),
                        int.Parse(ipSequencial.Substring(3, 3)).ToString(),
                        int.Parse(ipSequencial.Substring(6, 3)).ToString(),
                        int.Parse(ipSequencial.Substring(9, 3)).ToString()
                            });

                            // Assigned only after every group has parsed, so a parse failure
                            // leaves clientIp empty.
                            clientIp = ipDevice;

                            // The equipment line is timestamped and replaces the previous one
                            // instead of being appended.
                            Globais.guardaIPequipamentoMonitor = "\r\n[" + DateTime.Now.ToString() + "] \r\nClient IP: " + clientIp;
                            Globais.guardaIdEquip = (guardaIdEquip?.ToString() ?? "Nenhum");
                        }
                        else
                        {
                            // With no equipment row clientIp stays empty, so a later release
                            // attempt builds a URL without a host and fails inside its own try,
                            // reaching only the console.
                            Globais.guardaIPequipamentoMonitor = "\r\n[" + DateTime.Now.ToString() + "] \r\nNenhum equipamento encontrado no banco de dados.";
                            Globais.guardaIdEquip = ("Nenhum");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is recorded in the shared fields and does not stop the
                        // route; the decision and the report row still follow.
                        Globais.guardaIPequipamentoMonitor = "\r\n[" + DateTime.Now.ToString() + "] \r\nErro ao buscar equipamento: " + ex.Message;
                        Globais.guardaIdEquip = ("Erro");

                    }

                    // Only a student inside a schedule window reaches the expiry check; outside
                    // the window nothing more happens, with no report row and no release request,
                    // since the device was already answered.
                    if (Globais.horarioNoIntervalo == true)
                    {
                        // ParseExact needs exactly the dd/MM/yyyy text produced by the query; with
                        // a null provider the current culture supplies the separator that '/'
                        // stands for. The result is midnight at the start of that day.
                        DateTime vencimento = DateTime.ParseExact(Globais.monitorVencimento, "dd/MM/yyyy", null);

                        // Comparing that midnight with the current moment means the student is
                        // refused from the first moment of the expiry day itself and released
                        // through the day before.
                        if (vencimento >= DateTime.Now)
                        {
                            // Clears the shared action fields that the new_user_identified route
                            // fills; this route builds no JSON answer itself.
                            Globais.tipoDeAcesso = "Liberado";
                            Globais.acaoCatraca = "";
                            Globais.liberacaoCatraca = "";
                            // The report row records the current local time rather than the
                            // device's time= value, together with the id of the first equipment
                            // row.
                            Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");

                            try
                            {
                                // The address is the dotted form rebuilt above and the port is
                                // fixed at 80; libera carries the N_SENTIDO text of that same row.
                                string urlLiberacao = $"http://{clientIp}:80/liberacaoGiro?libera={Globais.sentidoGiroLiberacao}";

                                // A new HttpClient is created and disposed for each release.
                                using (HttpClient client = new HttpClient())
                                {
                                    // Unless the post completes at once, TrataRequisicao returns
                                    // to ClientThread here, which then closes the device socket
                                    // while this request continues; the device was already
                                    // answered with OK.
                                    HttpResponseMessage response = await client.PostAsync(urlLiberacao, null);

                                    // Only the console learns whether the equipment accepted the
                                    // release; the report row above is already written as released
                                    // either way.
                                    if (response.IsSuccessStatusCode)
                                    {
                                        string responseBody = await response.Content.ReadAsStringAsync();
                                        // The body of a successful release reply is printed and
                                        // otherwise ignored.
                                        Console.WriteLine("Resposta do servidor: " + responseBody);
                                    }
                                    else
                                    {
                                        Console.WriteLine($"Erro ao liberar acesso ID. Status: {response.StatusCode}");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Network errors, timeouts and malformed URLs, such as one with an
                                // empty host, end here and do not affect the reply already sent.
                                Console.WriteLine("Erro ao conectar ao servidor: " + ex.Message);
                            }

                            // The shared fields are reset only after a release; a refused or
                            // out-of-window student leaves them holding this request's values
                            // until a later request overwrites them.
                            Globais.idAluno = "";
                            Globais.nomeAlunoReconhecido = "";
                            Globais.monitorVencimento = "";
                            Globais.timeAcesso = "";
                            Globais.guardaIdEquip = "";
                            Globais.tipoDeAcesso = "";
                            Globais.liberacaoModelo = "";
                            Globais.sentidoGiroLiberacao = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure of this route is printed with the same message, whatever
                    // actually failed.
                    Console.WriteLine("Erro ao extrair ID da requisição: " + ex.Message);
                    // Content-Length 5 matches the body "Error".
                    string responseError = "HTTP/1.1 500 Internal Server Error\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 5\r\n\r\nError";

                    SendResponse(clientSocket, responseError);
                }
            }

            else if (requestData.StartsWith("POST /API/recebeAcessos"))
            {
                try
                {
                    // The id is the text between the first "id=" and " HTTP", so the parameter
                    // must be the last on the request line and no earlier text may contain "id=".
                    // For "POST /API/recebeAcessos?id=42 HTTP/1.1" the slice is "42"; with
                    // "?userid=1&id=42" IndexOf finds the "id=" inside "userid=", the slice
                    // "1&id=42" fails conversion and the 500 reply follows.
                    int startIndex = requestData.IndexOf("id=");
                    int endIndex = requestData.IndexOf(" HTTP");
                    string accessDataId = requestData.Substring(startIndex + "id=".Length, endIndex - (startIndex + "id=".Length));
                    // The converted number is used directly in every query of this route, while
                    // Globais.idAluno is never set here.
                    long idAlunoRec = Convert.ToInt64(accessDataId);

                    // textoLog is restarted for this request; the name and status are appended at
                    // the end.
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idAlunoRec.ToString();

                    // The photo is shown before any access decision, so refused students are shown
                    // too.
                    F_MonitorConexao formControle = Application.OpenForms.OfType<F_MonitorConexao>().FirstOrDefault();
                    if (formControle != null)
                    {
                        formControle.ExibirFoto(idAlunoRec);
                    }

                    // horarioValido starts false so every missing piece of schedule data ends as a
                    // refusal; liberacao is overwritten by every branch of the decision, and
                    // sentidoGiro stays 0 when no equipment row exists.
                    bool horarioValido = false;
                    int liberacao = 0;
                    int sentidoGiro = 0;

                    DataTable consultaHorario = Banco.RodaScript($"SELECT N_IDHORARIO FROM tb_aluno WHERE N_IDALUNO = '{idAlunoRec}'");
                    // The four nested checks of liberaIDBIO are one condition here: && stops at
                    // the first failure, so N_IDHORARIO is converted only when a row exists and
                    // the column is not NULL.
                    if (consultaHorario.Rows.Count > 0 && consultaHorario.Rows[0]["N_IDHORARIO"] != DBNull.Value && int.TryParse(consultaHorario.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                    {
                        // Fetches every range of the schedule; an empty result leaves
                        // horarioValido false.
                        DataTable faixasDeHorario = Banco.RodaScript($"SELECT N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                        if (faixasDeHorario.Rows.Count > 0)
                        {
                            // The same zero-padded HH:mm text as the other routes, so string
                            // comparison with the stored bounds follows clock order.
                            string horarioAtual = DateTime.Now.ToString("HH:mm");
                            DayOfWeek diaSemana = DateTime.Now.DayOfWeek;

                            foreach (DataRow faixa in faixasDeHorario.Rows)
                            {
                                // The switch expression maps the weekday to its flag column; the
                                // discard arm covers numeric DayOfWeek values outside the seven
                                // named days, which the expression needs to be exhaustive.
                                bool diaPermitido = diaSemana switch
                                {
                                    DayOfWeek.Monday => faixa["N_SEGUNDA"].ToString() == "1",
                                    DayOfWeek.Tuesday => faixa["N_TERCA"].ToString() == "1",
                                    DayOfWeek.Wednesday => faixa["N_QUARTA"].ToString() == "1",
                                    DayOfWeek.Thursday => faixa["N_QUINTA"].ToString() == "1",
                                    DayOfWeek.Friday => faixa["N_SEXTA"].ToString() == "1",
                                    DayOfWeek.Saturday => faixa["N_SABADO"].ToString() == "1",
                                    DayOfWeek.Sunday => faixa["N_DOMINGO"].ToString() == "1",
                                    _ => false
                                };

                                // A range on a closed day is passed over without reading its
                                // times.
                                if (diaPermitido)
                                {
                                    string horarioInicio = faixa["N_HORARIOINICIO"].ToString();
                                    string horarioFinal = faixa["N_HORARIOFINAL"].ToString();

                                    // Inclusive on both ends to the minute: for a range 07:30 to
                                    // 12:00 the texts "07:30" and "12:00" pass while "07:29" and
                                    // "12:01" do not. The first matching range ends the loop.
                                    if (horarioAtual.CompareTo(horarioInicio) >= 0 && horarioAtual.CompareTo(horarioFinal) <= 0)
                                    {
                                        horarioValido = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // One assignment covers every case, because horarioValido is only ever raised
                    // by a matching range.
                    Globais.horarioNoIntervalo = horarioValido;

                    string padraoAccessDate = @"time=(\d+)";
                    // Same epoch-seconds reading as liberaIDBIO, from the first "time=" with
                    // digits anywhere in the request text.
                    Match matchDataAccess = Regex.Match(requestData, padraoAccessDate);

                    if (matchDataAccess.Success)
                    {
                        if (long.TryParse(matchDataAccess.Groups[1].Value, out long accessDate))
                        {
                            // timeAcesso gets the device time as UTC text; this route's report row
                            // uses the local clock instead.
                            Globais.timeAcesso = DateTimeOffset.FromUnixTimeSeconds(accessDate).UtcDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    // Expiry and type come from the student row; with no row both fields keep
                    // their previous values, but a missing student also made the schedule check
                    // fail, so the expiry parse is never reached with a value from another
                    // request.
                    DataTable resultado = Banco.RodaScript($"SELECT N_IDALUNO, strftime('%d/%m/%Y', D_VENCIMENTO) AS D_VENCIMENTO_FORMATADO, N_TIPO FROM tb_aluno WHERE N_IDALUNO='{idAlunoRec}'");
                    if (resultado.Rows.Count > 0)
                    {
                        DataRow row = resultado.Rows[0];
                        Globais.monitorVencimento = row["D_VENCIMENTO_FORMATADO"].ToString();
                        // N_TIPO is read by name here rather than by position.
                        Globais.guardaTipoAcesso = row["N_TIPO"].ToString();
                    }

                    // As in liberaIDBIO, only the first equipment row is used, whichever device
                    // called.
                    DataTable resultadoEquip = Banco.RodaScript("SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO FROM tb_equipamento");
                    if (resultadoEquip.Rows.Count > 0)
                    {
                        DataRow row = resultadoEquip.Rows[0];
                        Globais.guardaIdEquip = row["N_IDEQUIP"].ToString();
                        // int.Parse throws on an empty or non-numeric N_SENTIDO, turning the whole
                        // request into the 500 reply; the parsed number goes unchanged into the
                        // JSON sentidoGiro field.
                        sentidoGiro = int.Parse(row["N_SENTIDO"].ToString());
                        string ipSequencial = row["N_IPEQUIPAMENTO"].ToString();
                        ipSequencial = ipSequencial.PadLeft(12, '0');
                        // Rebuilds the dotted address from twelve digits as in liberaIDBIO; in
                        // this route it is only written to the log field.
                        string ipDevice = string.Join(".", new[]
                        {
                int.Parse(ipSequencial.Substring(0, 3)).ToString(),
                int.Parse(ipSequencial.Substring(3, 3)).ToString(),
                int.Parse(ipSequencial.Substring(6, 3)).ToString(),
                int.Parse(ipSequencial.Substring(9, 3)).ToString()
            });

                        // No timestamp is prefixed here, unlike liberaIDBIO.
                        Globais.guardaIPequipamentoMonitor = "\r\nClient IP: " + ipDevice;
                    }

                    // statusAcesso becomes both the log situation and the report's T_TIPODEACESSO.
                    string statusAcesso = "";
                    // Inside a window and not expired gives liberacao 1 and "Liberado"; inside a
                    // window but expired, or outside every window, gives 2 and "Bloqueado". A
                    // student whose range covers the current minute and whose expiry is next month
                    // gets 1.
                    if (Globais.horarioNoIntervalo == true)
                    {
                        // A NULL stored expiry reaches here as an empty string and ParseExact
                        // throws, so an in-window student without an expiry gets the 500 reply
                        // instead of a refusal.
                        DateTime vencimento = DateTime.ParseExact(Globais.monitorVencimento, "dd/MM/yyyy", null);
                        if (vencimento >= DateTime.Now)
                        {
                            liberacao = 1;
                            statusAcesso = "Liberado";
                        }
                        else
                        {
                            // Expired inside a window: the day of expiry already counts here,
                            // since vencimento is that day's midnight.
                            liberacao = 2;
                            statusAcesso = "Bloqueado";
                        }
                    }
                    else
                    {
                        // Outside every window the expiry is not parsed at all, so a malformed
                        // date cannot cause a 500 on this path.
                        liberacao = 2;
                        statusAcesso = "Bloqueado";
                    }

                    // The name is looked up after the decision and only for the log; with no row
                    // the name from an earlier request is logged.
                    DataTable consultaNome = Banco.RodaScript($"SELECT T_NOMECOMPLETO FROM tb_aluno WHERE N_IDALUNO = '{idAlunoRec}'");
                    if (consultaNome.Rows.Count > 0)
                    {
                        Globais.nomeAlunoCadastroEquip = consultaNome.Rows[0]["T_NOMECOMPLETO"].ToString();
                    }

                    // Appends to the textoLog started at the top of this route; the status line
                    // ends with a line break.
                    Globais.textoLog += "\r\nNome: " + Globais.nomeAlunoCadastroEquip;
                    Globais.textoLog += "\r\nSituação: " + statusAcesso + "\r\n";

                    // Hand-built JSON such as {"liberacao": 1, "sentidoGiro": 2}; both values are
                    // integers, so no quoting or escaping is involved.
                    string responseObject = $"{{\"liberacao\": {liberacao}, \"sentidoGiro\": {sentidoGiro}}}";
                    // Content-Length must count bytes, hence GetByteCount on the UTF-8 body; for
                    // the example body above it is 34.
                    string response = $"HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=UTF-8\r\nContent-Length: {Encoding.UTF8.GetByteCount(responseObject)}\r\n\r\n{responseObject}";
                    // The reply leaves before the report INSERT, so the device is answered without
                    // waiting for that write.
                    SendResponse(clientSocket, response);

                    // The report row uses the current local time and the equipment id taken from
                    // the first equipment row; statusAcesso is always "Liberado" or "Bloqueado"
                    // here.
                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{idAlunoRec}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', '{Globais.guardaIdEquip}', '{statusAcesso}')");

                    // Resets the shared fields after every completed request of this route,
                    // released or refused; an exception anywhere above skips the reset.
                    Globais.idAluno = "";
                    Globais.nomeAlunoReconhecido = "";
                    Globais.monitorVencimento = "";
                    Globais.timeAcesso = "";
                    Globais.guardaIdEquip = "";
                    Globais.tipoDeAcesso = "";
                    Globais.liberacaoModelo = "";
                    Globais.sentidoGiroLiberacao = "";
                }
                catch (Exception ex)
                {
                    // The 500 reply is the same for every failure; the cause appears only on the
                    // console.
                    Console.WriteLine("Erro ao extrair ID da requisição: " + ex.Message);
                    string responseError = "HTTP/1.1 500 Internal Server Error\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 5\r\n\r\nError";
                    SendResponse(clientSocket, responseError);
                }
            }
            else if (requestData.StartsWith("POST /API/recebeSenha"))
            {
                try
                {
                    // The request target is the second space-separated token, for example
                    // "/API/recebeSenha?id=42&senha=abc"; the text after its first '?' is split on
                    // '&'. A target without '?' throws IndexOutOfRangeException and gets the 500
                    // reply. Values are not URL-decoded, so "a%40b" is compared literally.
                    string[] partes = requestData.Split(' ')[1].Split('?')[1].Split('&');

                    // Both start null so the check below can tell a missing parameter from a
                    // present one.
                    string? id = null, senha = null;

                    foreach (string parte in partes)
                    {
                        // Each pair is split on every '=' and only the first two pieces are used,
                        // so "senha=a=b" yields "a". An id or senha key with no '=' has no second
                        // piece and throws; other keys without '=' are skipped. A repeated key
                        // keeps its last value.
                        string[] kv = parte.Split('=');
                        if (kv[0] == "id")
                            id = kv[1];
                        else if (kv[0] == "senha")
                            senha = kv[1];
                    }

                    // Both must be present and non-empty; "id=&senha=x" fails here and ends in the
                    // 500 reply like any other failure of this route.
                    if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(senha))
                    {
                        // Thrown on purpose so this validation failure shares the catch and the
                        // 500 reply of the route.
                        throw new Exception("Parâmetros id ou senha não encontrados na URL.");
                    }

                    // Non-numeric or out-of-range ids throw here, after the parameters were found.
                    long idAlunoRec = Convert.ToInt64(id);

                    // Log
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nID recebido do cliente: " + idAlunoRec.ToString();
                    // Only a fixed mask is logged, never the received password.
                    Globais.textoLog += "\r\nSenha recebida do cliente: ****";

                    // Password, expiry and type come from one query, so the password is checked
                    // before any schedule work.
                    DataTable consultaAluno = Banco.RodaScript($"SELECT N_IDALUNO, N_SENHA, strftime('%d/%m/%Y', D_VENCIMENTO) AS D_VENCIMENTO_FORMATADO, N_TIPO FROM tb_aluno WHERE N_IDALUNO = '{idAlunoRec}'");
                    if (consultaAluno.Rows.Count > 0)
                    {
                        DataRow row = consultaAluno.Rows[0];
                        string senhaBanco = row["N_SENHA"].ToString();

                        // Plain ordinal string equality with the stored N_SENHA text; a NULL
                        // column becomes an empty string and can never match, since an empty senha
                        // was already rejected.
                        if (senha != senhaBanco)
                        {
                            // A wrong password ends in the same 500 reply as malformed input, so
                            // the device cannot tell them apart.
                            throw new Exception("Senha inválida.");
                        }

                        // The student row exists on this path, so the expiry read here always
                        // belongs to this request and the later parse never sees a value left by
                        // another one.
                        Globais.monitorVencimento = row["D_VENCIMENTO_FORMATADO"].ToString();
                        Globais.guardaTipoAcesso = row["N_TIPO"].ToString();
                    }
                    else
                    {
                        // An unknown id is also answered with 500; unknown user, wrong password
                        // and bad input differ only in the console message.
                        throw new Exception("Usuário não encontrado.");
                    }

                    // From here the route repeats recebeAcessos: defaults that refuse unless a
                    // range matches, and sentidoGiro 0 when no equipment row is found.
                    bool horarioValido = false;
                    int liberacao = 0;
                    int sentidoGiro = 0;

                    // Verificação horário
                    DataTable consultaHorario = Banco.RodaScript($"SELECT N_IDHORARIO FROM tb_aluno WHERE N_IDALUNO = '{idAlunoRec}'");
                    // One short-circuit condition guards the range query; a missing, NULL or
                    // non-integer N_IDHORARIO leaves horarioValido false.
                    if (consultaHorario.Rows.Count > 0 && consultaHorario.Rows[0]["N_IDHORARIO"] != DBNull.Value && int.TryParse(consultaHorario.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                    {
                        // Every range of the schedule is fetched and scanned below.
                        DataTable faixasDeHorario = Banco.RodaScript($"SELECT N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");
                        if (faixasDeHorario.Rows.Count > 0)
                        {
                            // Zero-padded HH:mm, compared as text against the stored bounds.
                            string horarioAtual = DateTime.Now.ToString("HH:mm");
                            DayOfWeek diaSemana = DateTime.Now.DayOfWeek;

                            foreach (DataRow faixa in faixasDeHorario.Rows)
                            {
                                // A day opens only when its flag text is exactly "1".
                                bool diaPermitido = diaSemana switch
                                {
                                    DayOfWeek.Monday => faixa["N_SEGUNDA"].ToString() == "1",
                                    DayOfWeek.Tuesday => faixa["N_TERCA"].ToString() == "1",
                                    DayOfWeek.Wednesday => faixa["N_QUARTA"].ToString() == "1",
                                    DayOfWeek.Thursday => faixa["N_QUINTA"].ToString() == "1",
                                    DayOfWeek.Friday => faixa["N_SEXTA"].ToString() == "1",
                                    DayOfWeek.Saturday => faixa["N_SABADO"].ToString() == "1",
                                    DayOfWeek.Sunday => faixa["N_DOMINGO"].ToString() == "1",
                                    _ => false
                                };

                                if (diaPermitido)
                                {
                                    string horarioInicio = faixa["N_HORARIOINICIO"].ToString();
                                    string horarioFinal = faixa["N_HORARIOFINAL"].ToString();

                                    // Inclusive minute comparison, stopping at the first matching
                                    // range, as in the other routes.
                                    if (horarioAtual.CompareTo(horarioInicio) >= 0 && horarioAtual.CompareTo(horarioFinal) <= 0)
                                    {
                                        horarioValido = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Written once here for every outcome of the scan.
                    Globais.horarioNoIntervalo = horarioValido;

                    string padraoAccessDate = @"time=(\d+)";
                    Match matchDataAccess = Regex.Match(requestData, padraoAccessDate);

                    if (matchDataAccess.Success)
                    {
                        if (long.TryParse(matchDataAccess.Groups[1].Value, out long accessDate))
                        {
                            // Device time as UTC text; the report row of this route uses the local
                            // clock.
                            Globais.timeAcesso = DateTimeOffset.FromUnixTimeSeconds(accessDate).UtcDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    // Only the first equipment row is used, whichever device called.
                    DataTable resultadoEquip = Banco.RodaScript("SELECT N_IDEQUIP, N_IPEQUIPAMENTO, N_SENTIDO FROM tb_equipamento");
                    if (resultadoEquip.Rows.Count > 0)
                    {
                        DataRow row = resultadoEquip.Rows[0];
                        Globais.guardaIdEquip = row["N_IDEQUIP"].ToString();
                        // An empty or non-numeric N_SENTIDO throws here and the request is
                        // answered with 500.
                        sentidoGiro = int.Parse(row["N_SENTIDO"].ToString());
                        string ipSequencial = row["N_IPEQUIPAMENTO"].ToString();
                        ipSequencial = ipSequencial.PadLeft(12, '0');
                        string ipDevice = string.Join(".", new[]
                        {
                int.Parse(ipSequencial.Substring(0, 3)).ToString(),
                int.Parse(ipSequencial.Substring(3, 3)).ToString(),
                int.Parse(ipSequencial.Substring(6, 3)).ToString(),
                int.Parse(ipSequencial.Substring(9, 3)).ToString()
            });

                        // The rebuilt address only reaches the log field.
                        Globais.guardaIPequipamentoMonitor = "\r\nClient IP: " + ipDevice;
                    }

                    string statusAcesso = "";
                    if (Globais.horarioNoIntervalo == true)
                    {
                        // The expiry always comes from this request's student row here; only a
                        // NULL or malformed stored date makes this parse throw.
                        DateTime vencimento = DateTime.ParseExact(Globais.monitorVencimento, "dd/MM/yyyy", null);
                        if (vencimento >= DateTime.Now)
                        {
                            liberacao = 1;
                            statusAcesso = "Liberado";
                        }
                        else
                        {
                            // Expired inside a window is refused, starting on the expiry day
                            // itself.
                            liberacao = 2;
                            statusAcesso = "Bloqueado";
                        }
                    }
                    else
                    {
                        // Outside every window the answer is a refusal and the expiry is not
                        // parsed.
                        liberacao = 2;
                        statusAcesso = "Bloqueado";
                    }

                    // The name is looked up again only for the log, although the student row was
                    // already read above.
                    DataTable consultaNome = Banco.RodaScript($"SELECT T_NOMECOMPLETO FROM tb_aluno WHERE N_IDALUNO = '{idAlunoRec}'");
                    if (consultaNome.Rows.Count > 0)
                    {
                        Globais.nomeAlunoCadastroEquip = consultaNome.Rows[0]["T_NOMECOMPLETO"].ToString();
                    }

                    Globais.textoLog += "\r\nNome: " + Globais.nomeAlunoCadastroEquip;
                    Globais.textoLog += "\r\nSituação: " + statusAcesso + "\r\n";

                    // Same JSON shape as recebeAcessos, for example {"liberacao": 2,
                    // "sentidoGiro": 1} for a refusal on an equipment whose N_SENTIDO is 1.
                    string responseObject = $"{{\"liberacao\": {liberacao}, \"sentidoGiro\": {sentidoGiro}}}";
                    string response = $"HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=UTF-8\r\nContent-Length: {Encoding.UTF8.GetByteCount(responseObject)}\r\n\r\n{responseObject}";
                    // The reply leaves before the report INSERT.
                    SendResponse(clientSocket, response);

                    // A refused request is recorded too, with "Bloqueado" as its type.
                    Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{idAlunoRec}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', '{Globais.guardaIdEquip}', '{statusAcesso}')");

                    // Reset of the shared fields, skipped if anything above threw.
                    Globais.idAluno = "";
                    Globais.nomeAlunoReconhecido = "";
                    Globais.monitorVencimento = "";
                    Globais.timeAcesso = "";
                    Globais.guardaIdEquip = "";
                    Globais.tipoDeAcesso = "";
                    Globais.liberacaoModelo = "";
                    Globais.sentidoGiroLiberacao = "";
                }
                catch (Exception ex)
                {
                    // The message differs from the other routes only by mentioning the password.
                    Console.WriteLine("Erro ao extrair ID e senha da requisição: " + ex.Message);
                    string responseError = "HTTP/1.1 500 Internal Server Error\r\nContent-Type: text/plain; charset=UTF-8\r\nContent-Length: 5\r\n\r\nError";
                    SendResponse(clientSocket, responseError);
                }
            }

            else if (requestData.StartsWith("POST /API/new_user_identified.fcgi"))
            {
                // tipoCatraca stays empty unless component_id is present and numeric; only models
                // 6, 8 and 9 read it, and an empty value gives them an empty direction.
                string tipoCatraca = "";

                // Tipo Catraca
                string padraoidTipoCatraca = @"component_id=(\d+)";
                // Takes the first "component_id=" with digits anywhere in the request text.
                Match matchidTipoCatraca = Regex.Match(requestData, padraoidTipoCatraca);

                if (matchidTipoCatraca.Success)
                {
                    // Digits too long for a long fail TryParse and leave tipoCatraca empty.
                    if (long.TryParse(matchidTipoCatraca.Groups[1].Value, out long idTipoCatraca))
                    {
                        // The text FormatComponentId returns is what the model branches compare
                        // with literal codes such as "0MS1"; any other text yields an empty
                        // direction.
                        tipoCatraca = FormatComponentId(idTipoCatraca);
                    }
                }

                // ID Usuario
                string padraoIdAcesso = @"user_id=(\d+)";
                // Takes the first "user_id=" followed by digits anywhere in the request text.
                Match matchIdAcesso = Regex.Match(requestData, padraoIdAcesso);

                if (matchIdAcesso.Success)
                {
                    // If user_id is absent, Globais.idAluno keeps whatever value it held, which
                    // most endings of this route reset to an empty string; an empty id finds no
                    // student and leads to the not-identified reply.
                    Globais.idAluno = matchIdAcesso.Groups[1].Value;
                }

                F_MonitorConexao formControle = Application.OpenForms.OfType<F_MonitorConexao>().FirstOrDefault();

                // The photo is shown only when the id text parses as a long, so an empty id skips
                // it.
                if (formControle != null && long.TryParse(Globais.idAluno, out long idAlunoNumero))
                {
                    formControle.ExibirFoto(idAlunoNumero);
                }

                // Nome
                string padraoNomeAcesso = @"user_name=([^&]+)";
                // The name runs from "user_name=" up to the next '&' or the end of the request
                // text and is not URL-decoded, so '+' and %XX sequences reach the log and the JSON
                // reply unchanged.
                Match matchNomeAcesso = Regex.Match(requestData, padraoNomeAcesso);

                if (matchNomeAcesso.Success)
                {
                    // Without a user_name match nomeAlunoReconhecido keeps its previous value,
                    // which goes into the reply's user_name.
                    Globais.nomeAlunoReconhecido = matchNomeAcesso.Groups[1].Value;
                }

                // Horario Permitido
                DataTable consultaHorario = Banco.RodaScript($"SELECT N_IDHORARIO FROM tb_aluno WHERE N_IDALUNO = '{Globais.idAluno}'");

                if (consultaHorario.Rows.Count > 0)
                {
                    // A NULL schedule id means outside every window.
                    if (consultaHorario.Rows[0]["N_IDHORARIO"] != DBNull.Value)
                    {
                        if (int.TryParse(consultaHorario.Rows[0]["N_IDHORARIO"].ToString(), out int idHorario))
                        {
                            // Every range of the schedule is fetched; with none, the flag ends
                            // false.
                            DataTable faixasDeHorario = Banco.RodaScript($"SELECT N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO FROM tb_faixasDeHorario WHERE N_IDHORARIO = '{idHorario}'");

                            if (faixasDeHorario.Rows.Count > 0)
                            {
                                // Zero-padded HH:mm so text comparison follows clock order.
                                string horarioAcesso = DateTime.Now.ToString("HH:mm");
                                DayOfWeek diaDaSemana = DateTime.Now.DayOfWeek;

                                bool horarioValido = false;

                                // Stops at the first range whose day is open and whose times
                                // contain the current minute.
                                foreach (DataRow faixa in faixasDeHorario.Rows)
                                {
                                    bool diaValido = false;
                                    // A day is open only when its flag text is exactly "1"; NULL
                                    // becomes an empty string and counts as closed.
                                    switch (diaDaSemana)
                                    {
                                        case DayOfWeek.Monday:
                                            diaValido = faixa["N_SEGUNDA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Tuesday:
                                            diaValido = faixa["N_TERCA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Wednesday:
                                            diaValido = faixa["N_QUARTA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Thursday:
                                            diaValido = faixa["N_QUINTA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Friday:
                                            diaValido = faixa["N_SEXTA"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Saturday:
                                            diaValido = faixa["N_SABADO"].ToString() == "1";
                                            break;
                                        case DayOfWeek.Sunday:
                                            diaValido = faixa["N_DOMINGO"].ToString() == "1";
                                            break;
                                    }

                                    // Times are read only for ranges on an open day.
                                    if (diaValido)
                                    {
                                        string horarioInicio = faixa["N_HORARIOINICIO"].ToString();
                                        string horarioFinal = faixa["N_HORARIOFINAL"].ToString();

                                        // Inclusive to the minute on both ends; a NULL end bound
                                        // blocks every time, because any clock text sorts after an
                                        // empty string.
                                        if (horarioAcesso.CompareTo(horarioInicio) >= 0 && horarioAcesso.CompareTo(horarioFinal) <= 0)
                                        {
                                            horarioValido = true;
                                            break;
                                        }
                                    }
                                }

                                // The flag is shared through Globais and read by every model
                                // branch of the student path below.
                                if (horarioValido)
                                {
                                    Globais.horarioNoIntervalo = true;
                                }
                                else
                                {
                                    Globais.horarioNoIntervalo = false;
                                }
                            }
                            else
                            {
                                Globais.horarioNoIntervalo = false;
                            }
                        }
                        else
                        {
                            Globais.horarioNoIntervalo = false;
                        }
                    }
                    else
                    {
                        Globais.horarioNoIntervalo = false;
                    }
                }
                else
                {
                    Globais.horarioNoIntervalo = false;
                }

                //Access Date
                string padraoAccessDate = @"time=(\d+)";
                // In this route the device time matters: timeAcesso becomes the T_DATAEHORA of
                // every report INSERT below.
                Match matchDataAccess = Regex.Match(requestData, padraoAccessDate);

                if (matchDataAccess.Success)
                {
                    // A time value too long for a long is ignored, and the report rows then get
                    // whatever timeAcesso already held.
                    if (long.TryParse(matchDataAccess.Groups[1].Value, out long accessDate))
                    {
                        DateTime horaDoAcesso = DateTimeOffset.FromUnixTimeSeconds(accessDate).UtcDateTime;
                        // Stored as UTC text in yyyy-MM-dd HH:mm:ss form, which is the exact
                        // string the report rows carry.
                        Globais.timeAcesso = horaDoAcesso.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }

                DataTable resultado = new DataTable();
                // This row decides the route's outcomes: no row gives the not-identified reply
                // with a report row, N_TIPO "1" the student rules, "2" the visitor rules, and any
                // other type a denial without a report row.
                resultado = Banco.RodaScript("SELECT N_IDALUNO, strftime('%d/%m/%Y', D_VENCIMENTO) AS D_VENCIMENTO_FORMATADO, N_TIPO FROM tb_aluno WHERE N_IDALUNO='" + Globais.idAluno + "'");

                // The equipment lookup and all model branches run only when the student row
                // exists.
                if (resultado.Rows.Count > 0)
                {
                    DataRow row = resultado.Rows[0];
                    Globais.monitorVencimento = row["D_VENCIMENTO_FORMATADO"].ToString();
                    // row[2] is N_TIPO by position; it is compared as text, so a stored 1 matches
                    // "1" while "01" would not.
                    Globais.guardaTipoAcesso = row[2].ToString();
                    // Defaults for an equipment not found: an empty sIDModelo selects the fallback
                    // that sends an empty reply, and empty direction values give no allow= text.
                    object guardaIdEquip = "";
                    string sentidoGiro = "";
                    string invertSide = "";
                    string sIDModelo = "";

                    // The calling equipment is identified by its remote address, not by a
                    // parameter of the request.
                    string ipCliente = ((IPEndPoint)clientSocket.RemoteEndPoint).Address.ToString();
                    string ipEquip = string.Join(".", ipCliente.Split('.').Select(s => s.PadLeft(3, '0')));
                    // Removing the dots gives "001002003004", the twelve-digit form the IP columns
                    // are compared with.
                    string ipSemPontos = ipEquip.Replace(".", "");

                    // Six SELECTs joined by UNION ALL look for the caller's twelve-digit address
                    // in N_IPEQUIPAMENTO, in N_IPCONTROLADORA and N_IPFACIAL1 of
                    // tb_facialControladora, and in N_IPCONTROLADORA, N_IPFACIAL1 and N_IPFACIAL2
                    // of tb_duplaFacialControladora. Each aliases its own direction column to
                    // N_SENTIDO and joins tb_savemodelo for N_SIDMODELO; only tb_equipamento
                    // supplies N_INVERTEGIRO, the others return NULL. An equipment with no
                    // tb_savemodelo row is not found at all.
                    DataTable resultadoEquip = Banco.RodaScript(   "SELECT 'tb_equipamento' AS tabela, N_IDEQUIP, N_SENTIDO, N_SIDMODELO, N_INVERTEGIRO " +
                                                                   "FROM tb_equipamento " +
                                                                   "JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO " +
                                                                   $"WHERE N_IPEQUIPAMENTO = '{ipSemPontos}' " +

                                                                   " UNION ALL " +
                                                                   "SELECT 'tb_facialControladora' AS tabela, N_IDEQUIP, N_SENTIDOCONTROLADORA AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO " +
                                                                   "FROM tb_facialControladora " +
                                                                   "JOIN tb_savemodelo ON tb_facialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO " +
                                                                   $"WHERE N_IPCONTROLADORA = '{ipSemPontos}' " +

                                                                   " UNION ALL " +
                                                                   "SELECT 'tb_facialControladora' AS tabela, N_IDEQUIP, N_SENTIDOFACIAL1 AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO " +
                                                                   "FROM tb_facialControladora " +
                                                                   "JOIN tb_savemodelo ON tb_facialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO " +
                                                                   $"WHERE N_IPFACIAL1 = '{ipSemPontos}' " +

                                                                   " UNION ALL " +
                                                                   "SELECT 'tb_duplaFacialControladora' AS tabela, N_IDEQUIP, N_SENTIDOCONTROLADORA AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO " +
                                                                   "FROM tb_duplaFacialControladora " +
                                                                   "JOIN tb_savemodelo ON tb_duplaFacialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO " +
                                                                   $"WHERE N_IPCONTROLADORA = '{ipSemPontos}' " +

                                                                   " UNION ALL " +
                                                                   "SELECT 'tb_duplaFacialControladora' AS tabela, N_IDEQUIP, N_SENTIDOFACIAL1 AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO " +
                                                                   "FROM tb_duplaFacialControladora " +
                                                                   "JOIN tb_savemodelo ON tb_duplaFacialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO " +
                                                                   $"WHERE N_IPFACIAL1 = '{ipSemPontos}' " +

                                                                   " UNION ALL " +
                                                                   "SELECT 'tb_duplaFacialControladora' AS tabela, N_IDEQUIP, N_SENTIDOFACIAL2 AS N_SENTIDO, N_SIDMODELO, NULL AS N_INVERTEGIRO " +
                                                                   "FROM tb_duplaFacialControladora " +
                                                                   "JOIN tb_savemodelo ON tb_duplaFacialControladora.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO " +
                                                                   $"WHERE N_IPFACIAL2 = '{ipSemPontos}'");

                    // Only the first returned row counts; if the same address is stored in more
                    // than one place, the row order the database returns decides which equipment
                    // and model are used.
                    if (resultadoEquip.Rows.Count > 0)
                    {
                        // Kept as the raw column object and turned into text further down.
                        guardaIdEquip = (resultadoEquip.Rows[0]["N_IDEQUIP"]);
                        // N_SENTIDO here is whichever direction column the matching SELECT
                        // aliased, so a face-unit match carries that unit's own direction.
                        sentidoGiro = (resultadoEquip.Rows[0]["N_SENTIDO"].ToString());
                        // The model number drives the long chain of branches below; it is compared
                        // as text.
                        sIDModelo = (resultadoEquip.Rows[0]["N_SIDMODELO"].ToString());
                        // N_INVERTEGIRO is NULL for the controller tables, so invertSide becomes
                        // null there and model 6 uses its non-inverted mapping.
                        invertSide = resultadoEquip.Rows[0]["N_INVERTEGIRO"] == DBNull.Value ? null : resultadoEquip.Rows[0]["N_INVERTEGIRO"].ToString();
                    }

                    Globais.guardaIPequipamentoMonitor = "\r\nClient IP: " + ipEquip;
                    // An equipment not found leaves the empty string guardaIdEquip started with,
                    // which is what the report rows then record.
                    Globais.guardaIdEquip = (guardaIdEquip?.ToString() ?? "Nenhum");

                    // Student path: every model branch below combines the shared schedule flag
                    // with the expiry date, and only model 5 writes no report row.
                    if (Globais.guardaTipoAcesso == "1")
                    {
                        // Sem data de vencimento gravada, o aluno conta como vencido
                        DateTime.TryParseExact(Globais.monitorVencimento, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out DateTime vencimento);

                        // This try covers the model branches only: a failure in a report INSERT or
                        // elsewhere is printed to the console, and if it happens before
                        // SendAccessAnswer the device gets no answer from this route before
                        // ClientThread closes the socket.
                        try
                        {
                            // Model "1" releases only a student inside a window and not expired,
                            // with event 7 and action "sec_box" carrying a fixed parameters
                            // string; the three other cases send event 6 with empty action and
                            // parameters. Every case writes a report row before answering.
                            if (sIDModelo == "1")
                            {
                                // The schedule flag is tested first, then the expiry, giving four
                                // cases per model.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // A date that failed TryParseExact is DateTime.MinValue here
                                    // and never passes this test.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        // tipoDeAcesso becomes both the report's T_TIPODEACESSO
                                        // and, with '!' appended, the JSON message.
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        // These two values are read back by the JSON below as its
                                        // action and event.
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        // The report row uses the device time from time= and the
                                        // id of the equipment that matched the caller's address.
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        // The answer is assembled by concatenation: user_id is
                                        // inserted as a bare number and user_name inside quotes,
                                        // both as received. For student 42 the result object reads
                                        // "event":7, "user_id":42 and "message":"Liberado!".
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"id=65793=1,reason=1\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        // SendAccessAnswer is given only the socket; the JSON
                                        // travels through access_answer, which has to be assigned
                                        // first.
                                        access_answer = Globais.liberacaoModelo;
                                        // textoLog is replaced with one timestamped line naming
                                        // the student and the decision.
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        // The answer is written while the socket is still open,
                                        // because this route has no await and ClientThread closes
                                        // the socket only after it returns.
                                        SendAccessAnswer(clientSocket);
                                        // Clears the per-request shared fields so the next request
                                        // does not start from this one's values.
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "1", inside a window but expired: refused with
                                        // event 6, an empty action and empty parameters.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        // The refusal event; nothing in this branch releases the
                                        // turnstile.
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        // Same JSON shape as the release, with the empty action
                                        // and parameters and the message "Bloqueado!".
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "1", outside every window: the expiry no longer
                                    // matters, and both sub-branches write the same "Bloqueado"
                                    // report row and event 6 answer.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        // Not expired but outside the schedule, so still refused.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Outside the window and expired: the same refusal as the
                                        // sub-branch above.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDModelo == "2")
                            {
                                // Model "2" answers with action "catra" and takes the direction
                                // from N_SENTIDO; the direction reaches the device only in the
                                // release answer.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // "2" gives allow=clockwise, "3" allow=anticlockwise, "1"
                                    // allow=both, and any other text, including an empty one, an
                                    // empty string.
                                    if (sentidoGiro == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoGiro == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoGiro == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }

                                    // Released only when not expired; the expiry day itself
                                    // already fails, since vencimento is that day's midnight.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        // The report row is written before the answer, so it
                                        // records the release even if sending fails.
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        // "parameters" carries the allow= text chosen above; with
                                        // an unrecognized N_SENTIDO it is empty while event 7 is
                                        // still sent.
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        // Sent as soon as access_answer holds the release JSON.
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "2", in a window but expired: event 6 with action
                                        // "catra" and empty parameters.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        // The refusal keeps action "catra" but sends no allow=
                                        // text.
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "2", outside every window: the direction text is still
                                    // stored in the shared field, but both answers below are
                                    // refusals with empty parameters.
                                    if (sentidoGiro == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoGiro == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoGiro == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }
                                    // Outside the window the expiry test only separates two
                                    // identical refusals.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        // Not expired but outside the schedule: refused, and the
                                        // report row says "Bloqueado".
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Outside the schedule and expired: the same refusal and
                                        // report row.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDModelo == "3")
                            {
                                // Model "3" follows the same rules and payloads as model "1",
                                // including the fixed sec_box parameters on release.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // Released only inside a window and before the expiry day.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"id=65793=1,reason=1\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "3", in a window but expired: event 6 with empty
                                        // action and parameters, and a "Bloqueado" report row.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "3", outside every window: refused whatever the
                                    // expiry.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDModelo == "5")
                            {
                                // Model "5" uses the direction mapping of model "2" but writes no
                                // report row in any of its four cases; after answering, the
                                // inside-window and outside-window branches each show a message
                                // box chosen by nomeEventoDeGiro.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // Same N_SENTIDO mapping as model "2": "2" clockwise, "3"
                                    // anticlockwise, "1" both, anything else empty.
                                    if (sentidoGiro == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoGiro == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoGiro == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }
                                    // Released only inside a window and before the expiry day.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        // The release answer is built directly, with no INSERT
                                        // before it, so this model leaves no trace in
                                        // tb_relatorioAcessos.
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        // The answer goes out before the message box below, so the
                                        // device is not kept waiting by it.
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "5", in a window but expired: event 6 with action
                                        // "catra" and no allow= text.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    // nomeEventoDeGiro holds the name stored by the most recent
                                    // catra_event request handled in ClientThread, not an event of
                                    // this request, and other names show nothing. MessageBox.Show
                                    // blocks this thread until the box is closed, and since this
                                    // route has no await, ClientThread closes the device socket
                                    // only afterwards.
                                    switch (Globais.nomeEventoDeGiro)
                                    {
                                        case "TURN_RIGHT":
                                            MessageBox.Show("GIROU ENTRADA!");
                                            break;
                                        case "TURN_LEFT":
                                            MessageBox.Show("GIROU SAIDA!");
                                            break;
                                        case "GIVE_UP":
                                            MessageBox.Show("NÃO GIROU!");
                                            break;
                                    }
                                }
                                else
                                {
                                    // Model "5", outside every window: the direction is stored but
                                    // both answers are refusals with empty parameters.
                                    if (sentidoGiro == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoGiro == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoGiro == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }
                                    // Outside the window the expiry only separates two identical
                                    // refusals, neither of which writes a report row.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    // The same message boxes follow a refusal, shown on this
                                    // thread after the answer was sent.
                                    switch (Globais.nomeEventoDeGiro)
                                    {
                                        case "TURN_RIGHT":
                                            MessageBox.Show("GIROU ENTRADA!");
                                            break;
                                        case "TURN_LEFT":
                                            MessageBox.Show("GIROU SAIDA!");
                                            break;
                                        case "GIVE_UP":
                                            MessageBox.Show("NÃO GIROU!");
                                            break;
                                    }
                                }
                            }
                            else if (sIDModelo == "6")
                            {
                                // Model "6" takes the direction from the component code instead of
                                // N_SENTIDO, and writes a report row in each of its four cases.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // With N_INVERTEGIRO "1" the two one-way codes are swapped:
                                    // "0MS2" allows clockwise and "0MS1" anticlockwise. A null
                                    // invertSide from the controller tables takes the other
                                    // mapping.
                                    if (invertSide == "1")
                                    {
                                        if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=clockwise";
                                        }
                                        else if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    else
                                    {
                                        // Normal mapping: "0MS1" allows clockwise and "0MS2"
                                        // anticlockwise.
                                        if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=clockwise";
                                        }
                                        else if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            // "0TS0" allows both directions in either mapping; any
                                            // code not listed, including an empty tipoCatraca,
                                            // gives an empty direction.
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }


                                    // Released only inside a window and before the expiry day.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        // Report row with device time and the matched equipment
                                        // id, written before the answer.
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        // "parameters" carries the allow= text picked from the
                                        // component code, empty when the code was not recognized.
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "6", in a window but expired: event 6 with action
                                        // "catra" and no allow= text.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "6", outside every window: the direction is still
                                    // computed into the shared field, but both answers below are
                                    // refusals with empty parameters.
                                    if (invertSide == "1")
                                    {
                                        if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=clockwise";
                                        }
                                        else if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    else
                                    {
                                        if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=clockwise";
                                        }
                                        else if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }



                                    // Outside the window the expiry only separates two identical
                                    // refusals, each with a "Bloqueado" report row.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Outside the schedule and expired: the same refusal.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDModelo == "7")
                            {
                                // Model "7" behaves like model "2": direction from N_SENTIDO,
                                // action "catra", and a report row in every case.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // "2" gives clockwise, "3" anticlockwise, "1" both, any other
                                    // N_SENTIDO an empty direction.
                                    if (sentidoGiro == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoGiro == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoGiro == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }
                                    // Released only inside a window and before the expiry day.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "7", in a window but expired: event 6 with empty
                                        // parameters.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "7", outside every window: both answers below are
                                    // refusals with empty parameters.
                                    if (sentidoGiro == "2")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=clockwise";
                                    }
                                    else if (sentidoGiro == "3")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                    }
                                    else if (sentidoGiro == "1")
                                    {
                                        Globais.sentidoGiroLiberacao = "allow=both";
                                    }
                                    else
                                    {
                                        Globais.sentidoGiroLiberacao = "";
                                    }
                                    // Not expired but outside the schedule: still refused.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDModelo == "8")
                            {
                                // Model "8" uses the component code, but N_INVERTEGIRO does not
                                // change the result: each of "0MS1", "0MS2" and "0TS0" gives
                                // allow=both, and any other code an empty direction.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    // Both mappings of this model produce the same text for every
                                    // code.
                                    if (invertSide == "1")
                                    {
                                        if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    else
                                    {
                                        if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    // Released only inside a window and before the expiry day,
                                    // with allow=both for a recognized code.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "8", in a window but expired: event 6 with empty
                                        // parameters and a "Bloqueado" report row.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "8", outside every window: the direction is computed
                                    // but both answers are refusals.
                                    if (invertSide == "1")
                                    {
                                        if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    else
                                    {
                                        if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }

                                    // Outside the schedule, expiry only separates two identical
                                    // refusals.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else if (sIDModelo == "9")
                            {
                                // Model "9" repeats model "8" exactly: allow=both for any of the
                                // three recognized codes, empty otherwise, whatever N_INVERTEGIRO
                                // holds.
                                if (Globais.horarioNoIntervalo == true)
                                {
                                    if (invertSide == "1")
                                    {
                                        if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    else
                                    {
                                        if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }

                                    // Released only inside a window and before the expiry day.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Liberado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "sec_box";
                                        Globais.liberacaoCatraca = "7";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        // Model "9", in a window but expired: event 6 with empty
                                        // parameters.
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                                else
                                {
                                    // Model "9", outside every window: refused whatever the
                                    // expiry.
                                    if (invertSide == "1")
                                    {
                                        if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }
                                    else
                                    {
                                        if (tipoCatraca == "0MS1")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0MS2")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else if (tipoCatraca == "0TS0")
                                        {
                                            Globais.sentidoGiroLiberacao = "allow=both";
                                        }
                                        else
                                        {
                                            Globais.sentidoGiroLiberacao = "";
                                        }
                                    }

                                    // Not expired but outside the schedule: still refused with a
                                    // report row.
                                    if (vencimento >= DateTime.Now)
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                    else
                                    {
                                        Globais.tipoDeAcesso = "Bloqueado";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "";
                                        Globais.acaoCatraca = "";
                                        Globais.liberacaoCatraca = "6";
                                        Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                        Globais.liberacaoModelo = "{\r\n" +
                                                                    "\"result\":{\r\n" +
                                                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                    "\"user_image\":true,\r\n" +
                                                                    "\"portal_id\":1,\r\n" +
                                                                    "\"actions\":[\r\n" +
                                                                    "{\r\n" +
                                                                    "\"action\":\"catra\",\r\n" +
                                                                    "\"parameters\":\"\"\r\n" +
                                                                    "}\r\n" +
                                                                    "],\r\n" +
                                                                    "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                    "}\r\n" +
                                                                    "}";

                                        access_answer = Globais.liberacaoModelo;
                                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                        SendAccessAnswer(clientSocket);
                                        Globais.idAluno = "";
                                        Globais.nomeAlunoReconhecido = "";
                                        Globais.monitorVencimento = "";
                                        Globais.timeAcesso = "";
                                        Globais.guardaIdEquip = "";
                                        Globais.tipoDeAcesso = "";
                                        Globais.liberacaoModelo = "";
                                    }
                                }
                            }
                            else
                            {
                                // Modelo sem resposta própria, ou nenhum equipamento encontrado: responde vazio, sem liberar
                                SendEmptyResponse(clientSocket);
                            }
                            // Runs after any model branch that did not throw; an exception skips
                            // it.
                            Globais.idAluno = "";
                        }
                        catch (Exception ex)
                        {
                            // Printed with a message about the client IP whatever actually failed
                            // inside the model branches.
                            Console.WriteLine("Erro ao obter o endereço IP do cliente: " + ex.Message);
                        }
                        // Outside the try, so the shared schedule flag is reset on the student
                        // path even after a failure; the visitor path leaves it as the schedule
                        // check set it.
                        Globais.horarioNoIntervalo = false;
                    }
                    else if (Globais.guardaTipoAcesso == "2")
                    {
                        // Visitor path: the id already found in tb_aluno with N_TIPO "2" is looked
                        // up again in tb_visitante, and neither schedule nor expiry is consulted.
                        string consultaTipoAcesso = "SELECT N_TIPOACESSO FROM tb_visitante WHERE N_IDVISITANTE = '" + Globais.idAluno + "'";
                        DataTable resultadoTipoAcesso = Banco.RodaScript(consultaTipoAcesso);

                        // A missing visitor row gives an empty value, which every visitor branch
                        // below treats as refused.
                        string tipoAcessoVisitante = resultadoTipoAcesso.Rows.Count > 0
                            ? resultadoTipoAcesso.Rows[0]["N_TIPOACESSO"].ToString()
                            : string.Empty;

                        // Only models "1", "2" and "3" have visitor answers; the same catch rule
                        // as the student path applies.
                        try
                        {
                            // Model "1": N_TIPOACESSO "1" is released and advanced to 2, "2" is
                            // released and advanced to 3, and any other value, 3 included, is
                            // refused. A visitor therefore passes twice on these models and is
                            // refused from the third recognition on.
                            if (sIDModelo == "1")
                            {

                                // First pass of the visitor.
                                if (tipoAcessoVisitante == "1")
                                {
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    // Visitor reports go to tb_relatorioVisitantes, not
                                    // tb_relatorioAcessos, with the device time and matched
                                    // equipment id.
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    // The counter is advanced after the report INSERT and before
                                    // the answer is sent, so the pass counts even if sending fails
                                    // afterwards.
                                    Banco.RodaScript("UPDATE tb_visitante SET N_TIPOACESSO = 2 WHERE N_IDVISITANTE = '" + Globais.idAluno + "'");
                                    // Same release payload as a student on model "1": event 7 and
                                    // action "sec_box" with the fixed parameters string.
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                "\"parameters\":\"id=65793=1,reason=1\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado primeiro acesso!\r\n";
                                    // Answered after both database writes have finished.
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else if (tipoAcessoVisitante == "2")
                                {
                                    // Second pass: released again, and the counter moves on to 3.
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    // After this update every later recognition of this visitor
                                    // falls into the refusal branch.
                                    Banco.RodaScript("UPDATE tb_visitante SET N_TIPOACESSO = 3 WHERE N_IDVISITANTE = '" + Globais.idAluno + "'");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                "\"parameters\":\"id=65793=1,reason=1\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    // The log line names the pass number; the message in the JSON
                                    // is the same "Liberado!" as the first pass.
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado segundo acesso!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else
                                {
                                    // Any other counter value, including 3 and an empty value from
                                    // a missing visitor row, is refused.
                                    Globais.tipoDeAcesso = "Bloqueado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "6";
                                    // A refused visitor still gets a report row, but the counter
                                    // is not changed.
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                "\"parameters\":\"\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                            }
                            else if (sIDModelo == "2")
                            {
                                // Model "2" for visitors: the direction from N_SENTIDO is computed
                                // first and sent only on the two released passes.
                                if (sentidoGiro == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise";
                                }
                                else if (sentidoGiro == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise";
                                }
                                else if (sentidoGiro == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both";
                                }
                                else
                                {
                                    Globais.sentidoGiroLiberacao = "";
                                }
                                // First pass, released with action "catra" and the allow= text,
                                // and the counter set to 2.
                                if (tipoAcessoVisitante == "1")
                                {
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Banco.RodaScript("UPDATE tb_visitante SET N_TIPOACESSO = 2 WHERE N_IDVISITANTE = '" + Globais.idAluno + "'");
                                    // "parameters" holds the direction chosen above, empty for an
                                    // unrecognized N_SENTIDO.
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"catra\",\r\n" +
                                                                "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado primeiro acesso!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else if (tipoAcessoVisitante == "2")
                                {
                                    // Second pass, released again with the same direction, and the
                                    // counter set to 3.
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Banco.RodaScript("UPDATE tb_visitante SET N_TIPOACESSO = 3 WHERE N_IDVISITANTE = '" + Globais.idAluno + "'");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"catra\",\r\n" +
                                                                "\"parameters\":\"" + Globais.sentidoGiroLiberacao + "\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado segundo acesso!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else
                                {
                                    // Refused visitor on model "2": action "catra" with empty
                                    // parameters and a report row.
                                    Globais.tipoDeAcesso = "Bloqueado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "6";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"catra\",\r\n" +
                                                                "\"parameters\":\"\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                            }
                            else if (sIDModelo == "3")
                            {
                                // Model "3" for visitors follows model "1": sec_box with the fixed
                                // parameters on the two released passes.
                                if (tipoAcessoVisitante == "1")
                                {
                                    // First pass of the visitor on model "3".
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Banco.RodaScript("UPDATE tb_visitante SET N_TIPOACESSO = 2 WHERE N_IDVISITANTE = '" + Globais.idAluno + "'");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                "\"parameters\":\"id=65793=1,reason=1\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado primeiro acesso!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else if (tipoAcessoVisitante == "2")
                                {
                                    // Second pass, counter advanced to 3.
                                    Globais.tipoDeAcesso = "Liberado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "sec_box";
                                    Globais.liberacaoCatraca = "7";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Banco.RodaScript("UPDATE tb_visitante SET N_TIPOACESSO = 3 WHERE N_IDVISITANTE = '" + Globais.idAluno + "'");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                "\"parameters\":\"id=65793=1,reason=1\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nLiberado segundo acesso!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                                else
                                {
                                    // Third and later passes, or a missing visitor row: refused
                                    // with event 6.
                                    Globais.tipoDeAcesso = "Bloqueado";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "";
                                    Globais.acaoCatraca = "";
                                    Globais.liberacaoCatraca = "6";
                                    Banco.RodaScript("INSERT INTO tb_relatorioVisitantes (N_IDVISITANTE, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");
                                    Globais.liberacaoModelo = "{\r\n" +
                                                                "\"result\":{\r\n" +
                                                                "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                                                "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                                                "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                                                "\"user_image\":true,\r\n" +
                                                                "\"portal_id\":1,\r\n" +
                                                                "\"actions\":[\r\n" +
                                                                "{\r\n" +
                                                                "\"action\":\"" + Globais.acaoCatraca + "\",\r\n" +
                                                                "\"parameters\":\"\"\r\n" +
                                                                "}\r\n" +
                                                                "],\r\n" +
                                                                "\"message\":\"" + Globais.tipoDeAcesso + "!\"\r\n" +
                                                                "}\r\n" +
                                                                "}";

                                    access_answer = Globais.liberacaoModelo;
                                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nAluno: " + Globais.nomeAlunoReconhecido + "\r\nBloqueado!\r\n";
                                    SendAccessAnswer(clientSocket);
                                    Globais.idAluno = "";
                                    Globais.nomeAlunoReconhecido = "";
                                    Globais.monitorVencimento = "";
                                    Globais.timeAcesso = "";
                                    Globais.guardaIdEquip = "";
                                    Globais.tipoDeAcesso = "";
                                    Globais.liberacaoModelo = "";
                                }
                            }
                            else
                            {
                                // Modelo sem resposta própria, ou nenhum equipamento encontrado: responde vazio, sem liberar
                                SendEmptyResponse(clientSocket);
                            }
                            // Reached only when the visitor branches did not throw.
                            Globais.idAluno = "";
                        }
                        catch (Exception ex)
                        {
                            // The visitor path shares the catch message of the student path; an
                            // exception before SendAccessAnswer leaves the device without an
                            // answer from this route.
                            Console.WriteLine("Erro ao obter o endereço IP do cliente: " + ex.Message);
                        }
                    }
                    else
                    {
                        // A student row whose N_TIPO is neither "1" nor "2" is denied with the
                        // fixed "Acesso negado!" message; unlike the unknown-user path below, no
                        // report row is written.
                        Globais.acaoCatraca = "";
                        Globais.liberacaoCatraca = "";
                        // Event 3 separates this denial from the event 6 refusals of the model
                        // branches.
                        Globais.liberacaoCatraca = "3";
                        Globais.tipoDeAcesso = "Não identificado";

                        // Built directly into access_answer without going through liberacaoModelo;
                        // action and parameters are always empty here.
                        access_answer = "{\r\n" +
                                            "\"result\":{\r\n" +
                                            "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                            "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                            "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                            "\"user_image\":true,\r\n" +
                                            "\"portal_id\":1,\r\n" +
                                            "\"actions\":[\r\n" +
                                            "{\r\n" +
                                            "\"action\":\"\",\r\n" +
                                            "\"parameters\":\"\"\r\n" +
                                            "}\r\n" +
                                            "],\r\n" +
                                            "\"message\":\"Acesso negado!\"\r\n" +
                                            "}\r\n" +
                                            "}";

                        // The log does not name the person, only that they were not identified.
                        Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nNão identificado!\r\n";
                        SendAccessAnswer(clientSocket);
                        Globais.idAluno = "";
                        Globais.nomeAlunoReconhecido = "";
                        Globais.monitorVencimento = "";
                        Globais.timeAcesso = "";
                        Globais.guardaIdEquip = "";
                        Globais.tipoDeAcesso = "";
                    }
                }
                else
                {

                    // No student row for the id: the equipment lookup was skipped, so the report
                    // row below carries whatever Globais.guardaIdEquip already held.
                    Globais.acaoCatraca = "";
                    Globais.liberacaoCatraca = "";
                    Globais.liberacaoCatraca = "3";
                    Globais.tipoDeAcesso = "Não identificado";

                    // The unknown id is still recorded, with type "Não identificado" and the
                    // device time.
                    Banco.RodaScript("INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('" + Globais.idAluno + "', '" + Globais.timeAcesso + "', '" + Globais.guardaIdEquip + "', '" + Globais.tipoDeAcesso + "')");

                    // Same denial payload as the unrecognized-type path, event 3 with the fixed
                    // message.
                    access_answer = "{\r\n" +
                                    "\"result\":{\r\n" +
                                    "\"event\":" + Globais.liberacaoCatraca + ",\r\n" +
                                    "\"user_name\":\"" + Globais.nomeAlunoReconhecido + "\",\r\n" +
                                    "\"user_id\":" + Globais.idAluno + ",\r\n" +
                                    "\"user_image\":true,\r\n" +
                                    "\"portal_id\":1,\r\n" +
                                    "\"actions\":[\r\n" +
                                    "{\r\n" +
                                    "\"action\":\"\",\r\n" +
                                    "\"parameters\":\"\"\r\n" +
                                    "}\r\n" +
                                    "],\r\n" +
                                    "\"message\":\"Acesso negado!\"\r\n" +
                                    "}\r\n" +
                                    "}";

                    // Same log line as the unrecognized-type path.
                    Globais.textoLog = "\r\n[" + DateTime.Now.ToString() + "] \r\nNão identificado!\r\n";
                    SendAccessAnswer(clientSocket);
                    Globais.idAluno = "";
                    Globais.nomeAlunoReconhecido = "";
                    Globais.monitorVencimento = "";
                    Globais.timeAcesso = "";
                    Globais.guardaIdEquip = "";
                    Globais.tipoDeAcesso = "";
                }
            }
            else
            {
                // Any /API path not listed above gets a 404 with an empty body.
                string responseMessage = "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n";
                SendResponse(clientSocket, responseMessage);
            }
        }
    }
}
