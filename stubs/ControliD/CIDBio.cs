/*
 * Stand-in for the desk fingerprint reader's SDK (a USB device whose SDK no registry serves).
 * The reader's memory is a folder shared by every helper process: one file per enrolled id.
 * The folder comes from the IDBIO_MEMORIA environment variable, else <temp>/idbio.
 * A finger can't be felt here: the finger presented is the id written in the file "dedo" of that folder.
 */
using System;
using System.IO;
using System.Threading;

namespace ControliD
{
    public enum ConfigParam
    {
        USE_SERVER,
        USE_MODELO_FACIAL_PALMAR
    }

    public enum RetCode
    {
        SUCCESS = 0,
        ERROR_ALREADY_ENROLLED = -1,
        ERROR_NOT_ENROLLED = -2,
        ERROR_NO_FINGER = -3,
        ERROR_NOT_IDENTIFIED = -4,
        ERROR_CANCELED = -5
    }

    public class CIDBio
    {
        static readonly string memoria = Environment.GetEnvironmentVariable("IDBIO_MEMORIA")
            ?? Path.Combine(Path.GetTempPath(), "idbio");
        volatile bool cancelado;

        public CIDBio()
        {
            Directory.CreateDirectory(memoria);
        }

        public RetCode SetParameter(ConfigParam param, string value)
        {
            File.WriteAllText(Path.Combine(memoria, param + ".cfg"), value);
            return RetCode.SUCCESS;
        }

        static string Template(long id) => Path.Combine(memoria, id + ".tpl");

        // The three presses of the finger are taken as done.
        public RetCode CaptureAndEnroll(long id)
        {
            if (File.Exists(Template(id)))
                return RetCode.ERROR_ALREADY_ENROLLED;
            File.WriteAllText(Template(id), DateTime.Now.ToString("o"));
            return RetCode.SUCCESS;
        }

        public RetCode DeleteTemplate(long id)
        {
            if (!File.Exists(Template(id)))
                return RetCode.ERROR_NOT_ENROLLED;
            File.Delete(Template(id));
            return RetCode.SUCCESS;
        }

        // Waits up to a second for a finger; the finger is lifted (the file taken) once read.
        public RetCode CaptureAndIdentify(out long id)
        {
            id = 0;
            string dedo = Path.Combine(memoria, "dedo");
            for (int i = 0; i < 10 && !File.Exists(dedo); i++)
            {
                if (cancelado) return RetCode.ERROR_CANCELED;
                Thread.Sleep(100);
            }
            if (cancelado) return RetCode.ERROR_CANCELED;
            if (!File.Exists(dedo)) return RetCode.ERROR_NO_FINGER;
            string lido = File.ReadAllText(dedo).Trim();
            File.Delete(dedo);
            if (!long.TryParse(lido, out long dedoId) || !File.Exists(Template(dedoId)))
                return RetCode.ERROR_NOT_IDENTIFIED;
            id = dedoId;
            return RetCode.SUCCESS;
        }

        public RetCode CancelCapture()
        {
            cancelado = true;
            return RetCode.SUCCESS;
        }

        public static string GetErrorMessage(RetCode ret)
        {
            switch (ret)
            {
                case RetCode.SUCCESS: return "Sucesso";
                case RetCode.ERROR_ALREADY_ENROLLED: return "ID já cadastrado no leitor";
                case RetCode.ERROR_NOT_ENROLLED: return "ID não cadastrado no leitor";
                case RetCode.ERROR_NO_FINGER: return "Nenhum dedo no leitor";
                case RetCode.ERROR_NOT_IDENTIFIED: return "Digital não identificada";
                case RetCode.ERROR_CANCELED: return "Captura cancelada";
                default: return "Erro desconhecido: " + (int)ret;
            }
        }
    }
}
