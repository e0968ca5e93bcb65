/*
 * Holds an API answer: a code, a status, and the body both as raw text and as a parsed XDocument,
 * matching the return fields of ApiDemandaComunicaDTO.
 */
using System.Xml.Linq;

namespace GApis.Code.DTO
{
    public class RetornoApiDemandaDTO
    {
        private string codigo;
        private string status;
        private string corpoRetorno;
        private XDocument corpoRetornoXml;

        public RetornoApiDemandaDTO()
        {
        }

        public string Codigo { get => codigo; set => codigo = value; }

        public string Status { get => status; set => status = value; }

        public string CorpoRetorno { get => corpoRetorno; set => corpoRetorno = value; }
        public XDocument CorpoRetornoXml { get => corpoRetornoXml; set => corpoRetornoXml = value; }
    }
}
