/*
 * Stand-in for the host's action broker in RM.Lib.dll (which cannot be had). LoadConfig reads the
 * actions from RMSActions.xml beside RM.Lib.dll (Id, Caption, Type, SubType, DataServerName,
 * ServerName). The host's lookup window is not rebuilt: ExecuteLookup answers the Id of the first
 * action that the filter selects.
 */
using System;
using System.Data;
using System.IO;

namespace RM.Lib
{
    public static class RMSBroker
    {
        private static readonly RMSBrokerParams _params = new RMSBrokerParams();

        public static RMSBrokerParams Params {
            get { return _params; }
        }

        /// <summary>
        /// The lookup action for "RMSActionExecutionAction", else the action with that Id (null when
        /// there is none).
        /// </summary>
        public static object CreateAction(string id)
        {
            if (id == "RMSActionExecutionAction")
                return new RMSActionExecutionAction();
            foreach (DataRow row in Params.Actions.Rows) {
                if (Convert.ToString(row["Id"]) == id)
                    return new RMSActionInfo(row);
            }
            return null;
        }
    }

    public class RMSBrokerParams
    {
        public DataTable Actions;

        public void LoadConfig()
        {
            DataSet dataSet = new DataSet();
            string folder = Path.GetDirectoryName(new Uri(typeof(RMSBroker).Assembly.CodeBase).LocalPath);
            dataSet.ReadXml(Path.Combine(folder, "RMSActions.xml"));
            Actions = dataSet.Tables[0];
        }
    }

    public class RMSActionExecutionAction
    {
        public string ExecuteLookup(string filter, bool multiSelect)
        {
            DataRow[] rows = RMSBroker.Params.Actions.Select(filter);
            return rows.Length > 0 ? Convert.ToString(rows[0]["Id"]) : null;
        }
    }

    public class RMSActionInfo
    {
        private readonly DataRow row;

        public RMSActionInfo(DataRow row)
        {
            this.row = row;
        }

        public string Caption { get { return Convert.ToString(row["Caption"]); } }
        public string DataServerName { get { return Convert.ToString(row["DataServerName"]); } }
        public string ServerName { get { return Convert.ToString(row["ServerName"]); } }
    }
}
