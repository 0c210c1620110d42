// Stand-in for the IBS/CBS calculator's client (GRIbsCbs), which no package registry serves.
// It reads the calculator's JSON result, with only the members that CTeBuilder reads; property
// names are those of the JSON.
using System.Collections.Generic;
using System.Text.Json;

namespace GRIbsCbs.CalculadoraIbsCbs
{
    public class ResultadoCalculoMapper
    {
        public ResultadoCalculo Map(string json)
        {
            return JsonSerializer.Deserialize<ResultadoCalculo>(json);
        }
    }

    public class ResultadoCalculo
    {
        public List<ObjetoCalculo> objetos { get; set; }
    }

    public class ObjetoCalculo
    {
        public TribCalc tribCalc { get; set; }
    }

    public class TribCalc
    {
        public IBSCBS IBSCBS { get; set; }
    }

    public class IBSCBS
    {
        public string CST { get; set; }
        public string cClassTrib { get; set; }
    }
}
