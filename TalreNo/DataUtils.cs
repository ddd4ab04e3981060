using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace TalreNo
{
    public static class DataUtils
    {
        /// <summary>
        /// My version of the Get DataTable
        /// </summary>
        /// <param name="dataSource">The BindingSoure or Datatable or Dataset to obtain ther Datatable from</param>
        /// <param name="dataMember">The name of the Datatable to return<para></para>
        /// If a Temporary table has been created in a DataSet such as the StopageTypesReasons then the RelationshipName 
        /// must be passed as the Datatable DatatableName + "." + the Relationship or Table Name to return "StoppageTypes.Stoppages" <para></para>
        /// Or if empty, the BindingSource DataMember is used as the table name</param>
        public static DataTable GetDataTable(object dataSource, string dataMember)
        {
            
            DataTable dt = null;

            // loop until the source is an Datatable or DataSet etc
            while (dataSource is BindingSource)
            {
                if (string.IsNullOrEmpty(dataMember))
                    dataMember = ((BindingSource)dataSource).DataMember;

                dataSource = ((BindingSource)dataSource).DataSource;
            }

            // Get Datatable from Datatable then have all been handled so just return
            if (dataSource is DataTable) dt = (DataTable)dataSource;

            // if a dataset then get the required table from the datamember
            else if (dataSource is DataSet && !string.IsNullOrEmpty(dataMember))
            {
                DataSet ds = (DataSet)dataSource;

                // see if a relation has been passed
                if (dataMember.Contains("."))
                {
                    // if a temp table then I pass the Datatable name plus the Relationship or Table I need
                    dataMember = dataMember.Substring(dataMember.IndexOf(".") + 1);
                }
                // if table
                if (ds.Tables.Contains(dataMember)) dt = ds.Tables[dataMember];
                // if relationship
                else if (ds.Relations.Contains(dataMember)) dt = ds.Relations[dataMember].ChildTable;
            }
            // return the table
            return dt;
        }
    }
}
