/*
 * Stand-in for a process parameters class of the host's libraries (which cannot be had): the stand-in
 * server's processes name it as their ClasseParametros, and their runs keep it as XML.
 */
using System;

namespace RM.Lib
{
    [Serializable]
    public class RMSProcessParams
    {
        public int CodColigada { get; set; }
        public string Descricao { get; set; }
        public DateTime DataReferencia { get; set; }
    }
}
