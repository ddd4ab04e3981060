/*
 * Loads _Broker.dat from the application base directory into a DataSet holding one table named
 * BROKER, and lists the Id of every row whose Type is S. The text is split on newlines and commas,
 * the first line becomes the column names, and escaped commas and line breaks are restored in each
 * field. A missing file, or text rejected by StringIsCSV, yields the empty eleven-column schema
 * instead. Either way the table must end up with exactly eleven columns, or loading throws.
 */
using System.Data;
using System.IO;
using System;
using System.Collections.Generic;

namespace BrasaRex.Client
{
    /// <summary>
    /// Parse arquivo _Broker.dat gerado pelo RM
    /// </summary>
    public class RMSBrokerFile
    {

        /// <summary>
        /// These markers stand in for characters that would break the one-line, comma-split format,
        /// and ConvertCSVToDataTable turns them back into a comma, "\n" and "\r".
        /// </summary>
        private const string CommaSymbol = "&#$%@";
        private const string LineBreakSymbol = "&#$%1";
        private const string LineReturnSymbol = "&#$%2";


        /// <summary>
        /// Recupera o conteúdo do arquivo _Broker.dat como DataSet
        /// </summary>
        /// <returns>DataSet do Broker</returns>
        public static DataSet LoadBrokerData()
        {
            var sBaseDirectory = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            var sBrokerFile = sBaseDirectory + "_Broker.dat";
            DataSet objBrokerDS = new DataSet("BROKER");

            if (File.Exists(sBrokerFile))
            {
                var csv = File.ReadAllText(sBrokerFile);
                // The test only compares piece counts. An empty file passes, because it gives one
                // piece each way, and then parses to a table with no columns.
                if (StringIsCSV(csv, ','))
                {
                    DataTable dataTable = new DataTable("BROKER");
                    objBrokerDS.Tables.Add(dataTable);
                    ConvertCSVToDataTable(csv, false, objBrokerDS.Tables[0]);
                }
                else
                    objBrokerDS = CreateBrokerDataSet(); //carrega o dataset vazio
            }
            else //Arquivo não existe
                objBrokerDS = CreateBrokerDataSet(); //carrega o dataset vazio

            objBrokerDS.AcceptChanges();
            if (!objBrokerDS.Tables.Contains("BROKER"))
            {
                throw new ApplicationException("Arquivo _Broker.dat inválido!");
            }
            // The built-in empty schema has eleven columns. A parsed file passes only when its
            // header line has eleven fields.
            if (objBrokerDS.Tables["BROKER"].Columns.Count != 11)
                throw new ApplicationException("Arquivo _Broker.dat inválido!");

            return objBrokerDS;
        }

        public static string[] GetServerNames()
        {
            var names = new List<string>();

            try
            {
                DataSet objBrokerDS = LoadBrokerData();
                if (objBrokerDS != null && objBrokerDS.Tables.Count > 0)
                {
                    // Select needs a Type column, and parsed columns are all strings. A missing Id
                    // value becomes an empty string through Convert.ToString.
                    DataRow[] foundService = objBrokerDS.Tables[0].Select("Type = 'S'");
                    foreach (DataRow row in foundService)
                        names.Add(Convert.ToString(row["Id"]));
                }
            }
            catch (Exception e)
            {
                throw new Exception("Erro ao carregar lista de servidores\r\n\r\n" + e.Message);
            }

            return names.ToArray();

        }

        private static bool StringIsCSV(string strCSV, char fieldDelimiter)
        {
            // For example, "a,b\nc,d" gives 2 lines and 3 comma pieces, so it passes. Two lines
            // with no comma give 2 and 1, so they are rejected.
            int rowsCount = strCSV.Split('\n').Length;
            int fieldsCount = strCSV.Split(fieldDelimiter).Length;
            return (fieldsCount >= rowsCount);
        }

        private static DataTable ConvertCSVToDataTable(string csv, bool ignoreHeaders = false, DataTable table = null)
        {
            if (table == null)
            {
                table = new DataTable("MyTable");
            }

            if (string.IsNullOrEmpty(csv))
            {
                return table;
            }

            var lines = csv.Split('\n');
            var first = true;
            foreach (var line in lines)
            {
                var fields = line.Split(',');

                // Lines without a comma are never used as headers or rows. This includes blank
                // lines and the empty piece after a final newline.
                if (fields == null || fields.Length <= 1)
                    continue;

                // Markers are restored only after the split, so an escaped comma stays inside its
                // field.
                if (line.IndexOf(LineBreakSymbol) >= 0)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i] = fields[i].Replace(LineBreakSymbol, "\n"); //Substitui pelo line break
                    }
                }
                if (line.IndexOf(LineReturnSymbol) >= 0)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i] = fields[i].Replace(LineReturnSymbol, "\r"); //Substitui pelo line return
                    }
                }
                if (line.IndexOf(CommaSymbol) >= 0)
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        fields[i] = fields[i].Replace(CommaSymbol, ","); //Substitui pela vírgula
                    }
                }

                if (first && !ignoreHeaders)
                {
                    FillCSVDataTableHeaders(table, fields);
                    first = false;
                }
                else
                {
                    // Fields fill the columns by position. A line with more fields than the header
                    // throws, and a shorter line leaves the remaining columns null.
                    table.Rows.Add(fields);
                }
            }

            return table;
        }

        private static void FillCSVDataTableHeaders(DataTable table, string[] headers)
        {
            if (headers == null || headers.Length <= 0)
                return;
            foreach (var h in headers)
                table.Columns.Add(h);
        }

        /// <summary>
        /// Cria um novo dataset no padrão de _Broker.dat
        /// </summary>
        private static DataSet CreateBrokerDataSet()
        {
            // This schema matches the eleven-column check in LoadBrokerData, so a missing or
            // rejected file still loads as an empty table. Unlike a parsed file, its last three
            // columns are Boolean.
            DataSet objBrokerDS = new DataSet("BROKER");

            DataTable objBrokerDT = new DataTable("BROKER");
            objBrokerDS.Tables.Add(objBrokerDT);

            objBrokerDT.Columns.Add("LocaleId", typeof(String));
            objBrokerDT.Columns.Add("Id", typeof(String));
            objBrokerDT.Columns.Add("Caption", typeof(String));
            objBrokerDT.Columns.Add("FullClassName", typeof(String));
            objBrokerDT.Columns.Add("Assembly", typeof(String));
            objBrokerDT.Columns.Add("Type", typeof(String));
            objBrokerDT.Columns.Add("SubType", typeof(String));
            objBrokerDT.Columns.Add("Published", typeof(String));
            objBrokerDT.Columns.Add("AutoRegister", typeof(Boolean));
            objBrokerDT.Columns.Add("NotifyRegister", typeof(Boolean));
            objBrokerDT.Columns.Add("HostClientEnabled", typeof(Boolean));

            objBrokerDS.AcceptChanges();
            return objBrokerDS;
        }


    }
}
