/*
 * Stand-in for the host's session in RM.Lib.dll (which cannot be had): the context that the test
 * tool sets before a lookup.
 */
namespace RM.Lib.Client
{
    public static class RMSSession
    {
        private static readonly RMSContext _context = new RMSContext();

        public static RMSContext Context {
            get { return _context; }
        }
    }

    public class RMSContext
    {
        public string CodSistema { get; set; }
        public int CodColigada { get; set; }
    }
}
