/*
 * Carries one API demand, from its request data (endpoint, body, external key) to its answer
 * (return code, body as text and as XML), along with flags and dates for attendance and external
 * processing. ApiDemandaComunicaSave reads only the id, IdApi, the text fields, the two flags and
 * the XML; it does not send the dates, NomeApi, IdMetodo, Metodo, IsConstroiCorpo or Ordem.
 */
using System;
using System.Xml.Linq;

namespace GApis.Code.DTO
{
    public class ApiDemandaComunicaDTO
    {
        private Int64? idApiDemandaComunica;
        /// <summary>
        /// IdApi is the only non-nullable id, so a new instance holds 0 until it is set.
        /// </summary>
        private int idApi;
        private DateTime? dataDemanda;
        private string nomeApi;
        /// <summary>
        /// Declared as short? here, while ApiDTO uses ushort? for its method id.
        /// </summary>
        private short? idMetodo;
        private string metodo;
        private string endPoint;
        private bool? isConstroiCorpo;
        private string corpo;
        private int? ordem;
        private string chaveExterna;
        private string observacao;
        private bool? isDemandaAtendida;
        private DateTime? dataDemandaAtendida;
        private string codigoRetorno;
        private string corpoRetorno;
        /// <summary>
        /// Kept as a parsed XDocument beside the text body; the save converts it back to a string.
        /// </summary>
        private XDocument corpoRetornoXml;
        private bool? isProcessadoExterno;
        private DateTime? dataProcessadoExterno;

        public ApiDemandaComunicaDTO()
        {
        }

        public Int64? IdApiDemandaComunica { get => idApiDemandaComunica; set => idApiDemandaComunica = value; }

        public int IdApi { get => idApi; set => idApi = value; }

        public DateTime? DataDemanda { get => dataDemanda; set => dataDemanda = value; }

        public string NomeApi { get => nomeApi; set => nomeApi = value; }

        public short? IdMetodo { get => idMetodo; set => idMetodo = value; }

        public string Metodo { get => metodo; set => metodo = value; }

        public string EndPoint { get => endPoint; set => endPoint = value; }

        public bool? IsConstroiCorpo { get => isConstroiCorpo; set => isConstroiCorpo = value; }

        public string Corpo { get => corpo; set => corpo = value; }

        public int? Ordem { get => ordem; set => ordem = value; }

        public string ChaveExterna { get => chaveExterna; set => chaveExterna = value; }

        public string Observacao { get => observacao; set => observacao = value; }

        public bool? IsDemandaAtendida { get => isDemandaAtendida; set => isDemandaAtendida = value; }

        public DateTime? DataDemandaAtendida { get => dataDemandaAtendida; set => dataDemandaAtendida = value; }

        public string CodigoRetorno { get => codigoRetorno; set => codigoRetorno = value; }

        public string CorpoRetorno { get => corpoRetorno; set => corpoRetorno = value; }

        public XDocument CorpoRetornoXml { get => corpoRetornoXml; set => corpoRetornoXml = value; }

        public bool? IsProcessadoExterno { get => isProcessadoExterno; set => isProcessadoExterno = value; }

        public DateTime? DataProcessadoExterno { get => dataProcessadoExterno; set => dataProcessadoExterno = value; }
    }
}
