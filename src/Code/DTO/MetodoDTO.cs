/*
 * Pairs a method id with its text. ToString returns the text, so a control that displays items
 * through ToString shows Metodo.
 */
namespace GApis.Code.DTO
{
    public class MetodoDTO
    {
        private ushort idMetodo;
        private string metodo;

        public MetodoDTO()
        {
        }

        public ushort IdMetodo { get => idMetodo; set => idMetodo = value; }
        public string Metodo { get => metodo; set => metodo = value; }

        public MetodoDTO(ushort idMetodo, string metodo)
        {
            this.idMetodo = idMetodo;
            this.metodo = metodo;
        }

        public override string ToString()
        {
            return Metodo;
        }
    }
}
