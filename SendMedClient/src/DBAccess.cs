/*
 * Stores and reads medical certificates of two types, the doctor's own record, and several code
 * lookup tables in a local OLE DB database. InitDB builds the connection string and resolves the
 * configured table names into static fields that later calls read, so it must run first.
 * Command-based methods open the shared connection on demand and close it in finally, while most
 * lookups fill through adapters that connect with the saved connection string. Inserts return a
 * key read back by SelectProgressivo, and UpdateEsito writes a send result only after
 * VerifyCertUpdate finds no number stored. Failures come back as SendMedException carrying a
 * "name:number" error code.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using DataType;
using UtilityLib;
 namespace SendMedClient
{
    /// <summary>
    /// Data access for the local certificate database. Every method shares the one static
    /// connection 'conn', so InitDB must run first; until then 'conn' is null and any call throws.
    /// Each method opens the connection only if it is closed and closes it again in finally, so no
    /// caller should expect it to stay open between calls.
    /// </summary>
    public static class DBAccess
    {
        /// <summary>
        /// The single connection object, created by InitDB and replaced each time InitDB runs.
        /// Methods that run commands attach it to the command, open it only when it is not already
        /// open, and close it before returning. Between calls it is therefore closed, unless
        /// OpenConnDB opened it and no other method has run since.
        /// </summary>
        private static OleDbConnection conn;
        /// <summary>
        /// The full connection string, provider first, kept after InitDB. Lookup methods build
        /// adapters from it, so those adapters open and close their own separate connections and
        /// never touch 'conn'.
        /// </summary>
        private static string connStr = string.Empty;
        /// <summary>
        /// The table-name fields start empty and InitDB fills them from app settings or built-in
        /// defaults. They are concatenated straight into the SQL text, so whatever a setting holds
        /// becomes part of every statement that uses that field.
        /// </summary>
        private static string nameCertTable = string.Empty;
        /// <summary>
        /// The sick-leave certificate table. It is chosen for TipoCertificato.Malattia and is the
        /// only table written by the annul and rectify flag updates.
        /// </summary>
        private static string nameCertTableMalattia = string.Empty;
        /// <summary>
        /// The doctor table, used by EsisteMedico, SelectMedico, InsertMedico, UpdateMedico and
        /// GetPPMedico.
        /// </summary>
        private static string nameMedicoTable = string.Empty;
        private static string nameAslTable = string.Empty;
        /// <summary>
        /// The health-authority code table, filtered by region code in SelectCodiciASL.
        /// </summary>
        private static string CodiciASLTable = string.Empty;
        /// <summary>
        /// The postal-code table queried by SelectCAPSpecifico.
        /// </summary>
        private static string CAPTable = string.Empty;
        /// <summary>
        /// The diagnosis table read by SelectSezione and SelectICD9. The other diagnosis lookups
        /// name diagnosi2007 directly in their SQL, so this setting does not reach them.
        /// </summary>
        private static string ICD9Table = string.Empty;
        private static string codiceRegioneTable = string.Empty;
        /// <summary>
        /// The certificate-code table listed by SelectCodiciCertificato.
        /// </summary>
        private static string nameCodiciCertificati = string.Empty;

        /// <summary>
        /// Clears the send time and result, and the number too when resetNumCert is set, so the
        /// certificate can be sent again. Returns the rows affected, which is 0 when the key does
        /// not belong to this doctor.
        /// </summary>
        public static int ResetEsitoCertificato(string idCert, string cFMedico, bool resetNumCert, TipoCertificato tipoCert)
        {
            OleDbCommand objCmd = null;
            int count = 0;
            string sql = null;
            string table = string.Empty;

            // Any other TipoCertificato leaves 'table' empty, so the statement fails when executed
            // and surfaces as a DatabaseError.
            switch (tipoCert)
            {
                case TipoCertificato.Invalidi:
                    table = nameCertTable;
                    break;
                case TipoCertificato.Malattia:
                    table = nameCertTableMalattia;
                    break;
            }

            // Table names come from configuration and are concatenated into the SQL; only the
            // values are bound as parameters.
            sql = "UPDATE " + table + " SET dataOraInvio= null, esitoInvio = null";

            // Clearing the number as well makes VerifyCertUpdate report the certificate as
            // unnumbered again, so a later UpdateEsito writes the new number. Without this flag
            // the old number stays, VerifyCertUpdate returns true, and UpdateEsito skips its write
            // and returns "0".
            if (resetNumCert)
            {
                sql += ", numeroCertificato = null";
            }

            // OLE DB binds text-command parameters by position, not by name. The parameter names
            // added below may therefore differ from the placeholders, but the key must be added
            // first and the fiscal code second, matching their order in this WHERE clause.
            sql += " WHERE progrCertificato=@idCert and cfMedico=@cFMedico";

            try
            {
                // A new command is built on each call and receives the shared connection only
                // after its parameters are in place.
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, idCert));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cfMedico", DbType.String, ParameterDirection.Input, 50, cFMedico));

                // Opening only when not already open lets this run after OpenConnDB, because
                // opening a connection that is already open throws.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                objCmd.Connection = conn;
                // This count becomes the method's result. The WHERE clause does not test the
                // cleared columns, so resetting a certificate that is already cleared still counts
                // its row as 1.
                count = objCmd.ExecuteNonQuery();
                // On success the connection closes here. The finally block then finds it closed
                // and does nothing, so the pair is harmless.
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                // Any failure is wrapped here, including a null 'conn' before InitDB or an empty
                // table name. The provider's text follows the "UpdateEsito: " prefix.
                SendMedException objEx = new SendMedException("UpdateEsito: " + ex.Message);
                // The error code is written as "<enum name>:<numeric value>".
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                // This runs on both success and failure. It matters only when an exception left
                // the connection open between Open and Close.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return count;
        }

        /// <summary>
        /// Builds the connection string from the "DBServer" entry and resolves every table name. A
        /// missing or empty app setting falls back to the name written below. A missing "DBServer"
        /// entry makes 'item' null, and that error is reported as InitDbFailed.
        /// </summary>
        public static void InitDB()
        {
            try
            {
                // The new object replaces whatever 'conn' held, so calling InitDB again points
                // every later method at a fresh connection.
                conn = new OleDbConnection();
                // This reads the connection string entry named "DBServer" from the application
                // configuration.
                ConnectionStringSettings item = ConfigurationManager.ConnectionStrings["DBServer"];
                // The provider name comes first, then the stored connection string, giving
                // "Provider=<ProviderName>;<ConnectionString>".
                connStr = "Provider=" + item.ProviderName + ";" + item.ConnectionString;
                // The Jet database password property is appended last, so the file opens only when
                // it matches the password set on the database.
                connStr += ";Jet OLEDB:Database Password=<DB_PASSWORD>";
                // Only the string is assigned here and the connection is not opened. A wrong path,
                // provider or password therefore surfaces at the first call that opens it, not
                // inside InitDB.
                conn.ConnectionString = connStr;
                // Table names are resolved only after the connection string succeeds. If 'item' is
                // null, the exception comes first and every table name keeps its earlier value,
                // empty on a first call.
                nameAslTable = ConfigurationManager.AppSettings["ASLTABLE"];

                if (string.IsNullOrEmpty(nameAslTable))
                {
                    nameAslTable = "TABASL";
                }

                CodiciASLTable = ConfigurationManager.AppSettings["CodiciASLTABLE"];

                if (string.IsNullOrEmpty(CodiciASLTable))
                {
                    CodiciASLTable = "CodiciASL";
                }

                CAPTable = ConfigurationManager.AppSettings["CAPTable"];

                if (string.IsNullOrEmpty(CAPTable))
                {
                    CAPTable = "CAPCOMUNI";
                }

                ICD9Table = ConfigurationManager.AppSettings["ICD9Table"];

                if (string.IsNullOrEmpty(ICD9Table))
                {
                    ICD9Table = "ICD9";
                }

                codiceRegioneTable = ConfigurationManager.AppSettings["CodiciRegioneTable"];

                if (string.IsNullOrEmpty(codiceRegioneTable))
                {
                    codiceRegioneTable = "CodiciRegione";
                }

                nameMedicoTable = ConfigurationManager.AppSettings["MEDICOTABLE"];

                if (string.IsNullOrEmpty(nameMedicoTable))
                {
                    nameMedicoTable = "TABMEDICO";
                }

                // This is the Invalidi table. ResetEsitoCertificato, LoadCertificato, UpdateEsito,
                // CertUpdateble, ExistCertificato and DeleteCertificato pick it for
                // TipoCertificato.Invalidi, and the Invalidi insert, update and list methods use
                // it directly.
                nameCertTable = ConfigurationManager.AppSettings["CERTIFICATITABLE"];

                if (string.IsNullOrEmpty(nameCertTable))
                {
                    nameCertTable = "TABCERTIFICATI";
                }

                // The Malattia table is picked by the same switch methods for
                // TipoCertificato.Malattia and used directly by InsertDatiMalattia,
                // UpdateCertMalattia, LoadDatiMalattia and both flag updates.
                nameCertTableMalattia = ConfigurationManager.AppSettings["CERTIFICATITABLEMALATTIA"];

                if (string.IsNullOrEmpty(nameCertTableMalattia))
                {
                    nameCertTableMalattia = "TABCERTIFICATIMALATTIA";
                }

                // The setting key for the certificate-code table is CODICD9TABLE, and
                // SelectCodiciCertificato reads the resulting name.
                nameCodiciCertificati = ConfigurationManager.AppSettings["CODICD9TABLE"];

                if (string.IsNullOrEmpty(nameCodiciCertificati))
                {
                    nameCodiciCertificati = "TABCODICICERTIFICATO";
                }
            }
            catch (Exception ex)
            {
                // Every exception in the block ends here, including the null 'item' dereference.
                // By then 'conn' has already been replaced with an object that has no connection
                // string, so later calls fail when they try to open it.
                SendMedException objEx = new SendMedException("InitDB: " + ex.Message);
                objEx.ErrorCode = ErrorCode.InitDbFailed_1045_04.ToString() + ":" + ((int)ErrorCode.InitDbFailed_1045_04).ToString();
                throw objEx;
            }
        }

        /// <summary>
        /// Never throws: any failure to open is returned as false, and its cause is lost.
        /// </summary>
        public static bool OpenConnDB()
        {
            bool isConnected = false;

            try
            {
                // Before InitDB 'conn' is null, so this check throws NullReferenceException and
                // the catch turns it into false.
                if (conn.State == ConnectionState.Open)
                {
                    return true;
                }
                else
                {
                    // On success the connection stays open. Command methods reuse it when they
                    // find it open, but each one closes it before returning.
                    conn.Open();
                    isConnected = true;
                }
            }
            catch (Exception)
            {
                // The exception is discarded, so callers see only false and cannot tell a bad path
                // from a bad password or a missing provider.
                isConnected = false;
            }
            return isConnected;
        }

        /// <summary>
        /// Unlike OpenConnDB, a failure to close is rethrown as DBConnCloseErr.
        /// </summary>
        public static void CloseConnDB()
        {
            try
            {
                // Closing an already closed OleDbConnection does nothing, so this can follow any
                // method. A null 'conn' before InitDB throws instead and is wrapped below.
                conn.Close();
            }
            catch (Exception ex)
            {
                // Close failures get DBConnCloseErr rather than the DatabaseError code used by the
                // query methods, so callers can tell them apart.
                SendMedException objEx = new SendMedException("CloseConnDB: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DBConnCloseErr_1045_02.ToString() + ":" + ((int)ErrorCode.DBConnCloseErr_1045_02).ToString();
                throw objEx;
            }
        }
        /// <summary>
        /// Inserts one sick-leave certificate from the form object. It returns the key that
        /// SelectProgressivo then finds for the certificate's registration number, which is the
        /// highest key stored for that number.
        /// </summary>
        public static string InsertDatiMalattia(VisualCert datiCert)
        {
            OleDbCommand objCmd = null;
            string id = string.Empty;
            string sql = null;

            // The column list and the VALUES list hold the same forty names in the same order, and
            // the parameters below follow that order too. OLE DB matches them by position, so an
            // edit to one list must be mirrored in the other two.
            sql = "INSERT INTO " + nameCertTableMalattia
                + " (numeroCertificato,cognome,nome,sesso,cf,natoIl,natoA,natoProv,codiceTesseraSanitaria,aslAppartenenza"
                + ",codICD9,DescrPatologia,luogoDocumento,dataDocumento,cognomeMedico,nomeMedico, numIscrizioneOrdine"
                + ",cfMedico,provAlboMedico,RegioneMedico,ASLAppartenzaMedico,ViaResidenza,NumResidenza,ProvResidenza,ComuneResidenza,CapResidenza"
                + ",CognomeDelegato,NomeDelegato,ViaDelegato,NumDelegato,ProvDelegato,ComuneDelegato,CapDelegato,DataAmmalatoStart,DataAmmalatoEnd"
                + ",Trattamento,Ramo,Sezione,Patologia,TipoVisita) VALUES ";

            sql += "(@numeroCertificato,@cognome,@nome,@sesso,@cf,@natoIl,@natoA,@natoProv,@codiceTesseraSanitaria,@aslAppartenenza"
                + ",@codICD9,@DescrPatologia,@luogoDocumento,@dataDocumento,@cognomeMedico,@nomeMedico,@numIscrizioneOrdine"
                + ",@cfMedico,@provAlboMedico,@RegioneMedico,@ASLAppartenzaMedico,@ViaResidenza,@NumResidenza,@ProvResidenza,@ComuneResidenza,@CapResidenza"
                + ",@CognomeDelegato,@NomeDelegato,@ViaDelegato,@NumDelegato,@ProvDelegato,@ComuneDelegato,@CapDelegato,@DataAmmalatoStart,@DataAmmalatoEnd"
                + ",@Trattamento,@Ramo,@Sezione,@Patologia,@TipoVisita)";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                // Every field is bound as DbType.String, including the dates, which are passed
                // exactly as the strings the form object holds.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numeroCertificato", DbType.String, ParameterDirection.Input, 50, datiCert.NumCertificato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognome", DbType.String, ParameterDirection.Input, 50, datiCert.Cognome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nome", DbType.String, ParameterDirection.Input, 50, datiCert.Nome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@sesso", DbType.String, ParameterDirection.Input, 50, datiCert.Sesso));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cf", DbType.String, ParameterDirection.Input, 50, datiCert.CF));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoIl", DbType.String, ParameterDirection.Input, 50, datiCert.DataNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoA", DbType.String, ParameterDirection.Input, 50, datiCert.LuogoNascita));
                // The province fields are sized 2, the pathology description 255, and the other
                // fields 50.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoProv", DbType.String, ParameterDirection.Input, 2, datiCert.PvNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codiceTesseraSanitaria", DbType.String, ParameterDirection.Input, 50, datiCert.TesseraSanitaria));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@aslAppartenenza", DbType.String, ParameterDirection.Input, 50, datiCert.AslAppartenenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codICD9", DbType.String, ParameterDirection.Input, 50, datiCert.CodiceNosologico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DescrPatologia", DbType.String, ParameterDirection.Input, 255, datiCert.DescrPatologia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@luogoDocumento", DbType.String, ParameterDirection.Input, 50, datiCert.Luogo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@dataDocumento", DbType.String, ParameterDirection.Input, 50, datiCert.Data));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognomeMedico", DbType.String, ParameterDirection.Input, 50, datiCert.CognomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nomeMedico", DbType.String, ParameterDirection.Input, 50, datiCert.NomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numIscrizioneOrdine", DbType.String, ParameterDirection.Input, 50, datiCert.IscrizioneOrdineMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cfMedico", DbType.String, ParameterDirection.Input, 50, datiCert.CfMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@provAlboMedico", DbType.String, ParameterDirection.Input, 2, datiCert.ProvAlbo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@RegioneMedico", DbType.String, ParameterDirection.Input, 50, datiCert.Regione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ASLAppartenzaMedico", DbType.String, ParameterDirection.Input, 50, datiCert.ASLAppartenzaMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ViaResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.ViaResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@NumResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.NumResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ProvResidenza", DbType.String, ParameterDirection.Input, 2, datiCert.ProvResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ComuneResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.ComuneResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CapResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.CAP));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CognomeDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.CognomeDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@NomeDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.NomeDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ViaDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.ViaDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@NumDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.NumDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ProvDelegato", DbType.String, ParameterDirection.Input, 2, datiCert.ProvDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ComuneDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.ComuneDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CapDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.CAPDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DataAmmalatoStart", DbType.String, ParameterDirection.Input, 50, datiCert.DataAmmalatoStart));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DataAmmalatoEnd", DbType.String, ParameterDirection.Input, 50, datiCert.DataAmmalatoEnd));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Trattamento", DbType.String, ParameterDirection.Input, 50, datiCert.Trattamento));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Ramo", DbType.String, ParameterDirection.Input, 50, datiCert.Ramo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Sezione", DbType.String, ParameterDirection.Input, 50, datiCert.Sezione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Patologia", DbType.String, ParameterDirection.Input, 50, datiCert.Patologia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@TipoVisita", DbType.String, ParameterDirection.Input, 50, datiCert.TipoVisita));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                // The insert's row count is ignored. Success is judged only by the absence of an
                // exception.
                objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
                // The connection is already closed here; SelectProgressivo opens it again on its
                // own.
                id = SelectProgressivo(datiCert.IscrizioneOrdineMedico, nameCertTableMalattia);
            }
            catch (Exception ex)
            {
                // If SelectProgressivo fails, its own SendMedException is wrapped a second time,
                // giving a message such as "InsertDatiMalattia: SelectProgressivo: ...". The row
                // has already been inserted at that point, but no key is returned.
                SendMedException objEx = new SendMedException("InsertDatiMalattia: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return id;
        }
        /// <summary>
        /// With IsInviato set, a send timestamp column and its parameter are added to the
        /// statement, which stores the certificate as already sent.
        /// </summary>
        public static string InsertDati(bool IsInviato, string numeroCertificato, string cognome, string nome, string sesso, string cf, string natoIl, string natoA, string natoProv, string codiceTesseraSanitaria, string aslAppartenenza, string anamnesi, string obiettivita, string diagnosi
            , string terapia, string codICD9, string codCertificazione, string finiRilascio, string luogoDocumento, string dataDocumento, string cognomeMedico, string nomeMedico, string numIscrizioneOrdine, string cfMedico, string ulteriorePatologia, string provAlboMedico)
        {
            OleDbCommand objCmd = null;
            string id = string.Empty;
            string sql = null;

            // The table name comes from nameCertTable, so before InitDB the statement names no
            // table and fails when executed.
            sql = "INSERT INTO " + nameCertTable + " ("
                + "numeroCertificato"
                + ",cognome"
                + ",nome"
                + ",sesso"
                + ",cf"
                + ",natoIl"
                + ",natoA"
                + ",natoProv"
                + ",codiceTesseraSanitaria"
                + ",aslAppartenenza"
                + ",anamnesi"
                + ",obiettivita"
                + ",diagnosi"
                + ",terapia"
                + ", codICD9"
                + ", codCertificazione"
                + ",finiRilascio"
                + ",luogoDocumento"
                + ",dataDocumento"
                + ",cognomeMedico"
                + ",nomeMedico"
                + ",numIscrizioneOrdine"
                + ",";

            // The column here and the placeholder below are guarded by the same flag. Both shapes
            // of the statement therefore keep as many values as columns, one more of each when
            // IsInviato is set.
            if (IsInviato)
            {
                sql += "dataOraInvio" + ","; 
            }

            sql += "cfMedico"
                + ",ulteriorePatologia"
                + ", provAlboMedico) VALUES (@numeroCertificato,@cognome,@nome,@sesso,@cf,@natoIl,@natoA,@natoProv,@codiceTesseraSanitaria,@aslAppartenenza,@anamnesi,@obiettivita,@diagnosi,@terapia,@codICD9,@codCertificazione,@finiRilascio,@luogoDocumento,@dataDocumento,@cognomeMedico,@nomeMedico,@numIscrizioneOrdine,@ulteriorePatologia,";
            if (IsInviato)
            {
                sql = sql + " @dataOraInvio,";
            }

            sql += " @cfMedico, @provAlboMedico)";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                // Parameters are bound positionally in the order they are added here. Any change
                // to the column text or the VALUES text must be matched by the order of these
                // calls.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numeroCertificato", DbType.String, ParameterDirection.Input, 50, numeroCertificato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognome", DbType.String, ParameterDirection.Input, 50, cognome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nome", DbType.String, ParameterDirection.Input, 50, nome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@sesso", DbType.String, ParameterDirection.Input, 50, sesso));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cf", DbType.String, ParameterDirection.Input, 50, cf));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoIl", DbType.String, ParameterDirection.Input, 50, natoIl));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoA", DbType.String, ParameterDirection.Input, 50, natoA));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoProv", DbType.String, ParameterDirection.Input, 50, natoProv));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codiceTesseraSanitaria", DbType.String, ParameterDirection.Input, 50, codiceTesseraSanitaria));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@aslAppartenenza", DbType.String, ParameterDirection.Input, 50, aslAppartenenza));
                // The four free-text clinical fields and ulteriorePatologia are sized 1000; most
                // short fields use 50.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@anamnesi", DbType.String, ParameterDirection.Input, 1000, anamnesi));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@obiettivita", DbType.String, ParameterDirection.Input, 1000, obiettivita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@diagnosi", DbType.String, ParameterDirection.Input, 1000, diagnosi));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@terapia", DbType.String, ParameterDirection.Input, 1000, terapia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codICD9", DbType.String, ParameterDirection.Input, 50, codICD9));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codCertificazione", DbType.String, ParameterDirection.Input, 50, codCertificazione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@finiRilascio", DbType.String, ParameterDirection.Input, 50, finiRilascio));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@luogoDocumento", DbType.String, ParameterDirection.Input, 50, luogoDocumento));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@dataDocumento", DbType.String, ParameterDirection.Input, 50, dataDocumento));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognomeMedico", DbType.String, ParameterDirection.Input, 50, cognomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nomeMedico", DbType.String, ParameterDirection.Input, 50, nomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numIscrizioneOrdine", DbType.String, ParameterDirection.Input, 50, numIscrizioneOrdine));
                if (IsInviato)
                {
                    // The timestamp is stored as text in the current culture's DateTime format, so
                    // readers must parse it with the same culture.
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@dataOraInvio", DbType.String, ParameterDirection.Input, 50, DateTime.Now.ToString()));
                }
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cfMedico", DbType.String, ParameterDirection.Input, 50, cfMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ulteriorePatologia", DbType.String, ParameterDirection.Input, 1000, ulteriorePatologia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@provAlboMedico", DbType.String, ParameterDirection.Input, 2, provAlboMedico));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                objCmd.Connection = conn;
                objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
                // The returned id is read back by registration number after the insert, and it is
                // what later calls pass as progrCertificato.
                id = SelectProgressivo(numIscrizioneOrdine, nameCertTable);
            }
            catch (Exception ex)
            {
                // The insert and the key lookup share this one error code, so the code alone does
                // not show which of the two failed.
                SendMedException objEx = new SendMedException("InsertDati: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return id;
        }

        /// <summary>
        /// Returns the certificate number from the input, not the key. With 'newdata', the send
        /// timestamp is set to now.
        /// </summary>
        public static string UpdateCertMalattia(VisualCert datiCert, bool newdata, string idCert)
        {
            OleDbCommand objCmd = null;
            string id = string.Empty;
            string sql = null;

            // Only plain '?' placeholders are used, so the order in which parameters are added is
            // all that matters. The names given below serve as labels only.
            sql = "UPDATE " + nameCertTableMalattia
               + " SET numeroCertificato= ?,cognome= ?,nome= ?,sesso= ?,cf= ?,natoIl= ?,natoA= ?,natoProv= ?,codiceTesseraSanitaria= ?,aslAppartenenza= ?"
               + ",codICD9= ?,DescrPatologia= ?,luogoDocumento= ?,dataDocumento= ?,cognomeMedico= ?,nomeMedico= ?, numIscrizioneOrdine= ?,cfMedico= ?"
               + ",provAlboMedico= ?,RegioneMedico= ?,ASLAppartenzaMedico= ?,ViaResidenza= ?,NumResidenza= ?,ProvResidenza= ?,ComuneResidenza= ?,CapResidenza= ?"
               + ",CognomeDelegato= ?,NomeDelegato= ?,ViaDelegato= ?,NumDelegato= ?,ProvDelegato= ?,ComuneDelegato= ?,CapDelegato= ?,DataAmmalatoStart= ?,DataAmmalatoEnd= ?"
               + ",Trattamento= ?,Ramo= ?,Sezione= ?,Patologia= ?,TipoVisita= ?";

            // The send timestamp is refreshed only when newdata is set. Otherwise the stored send
            // time is left as it was.
            if (newdata)
            {
                sql += ", dataOraInvio = ?";
            }

            // The key is the only filter. Unlike ResetEsitoCertificato and DeleteCertificato, no
            // doctor fiscal code restricts this update.
            sql += " WHERE progrCertificato=?";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                // These forty values follow the SET list one for one, ending with TipoVisita. The
                // optional timestamp and the key then take the last one or two positions.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numeroCertificato", DbType.String, ParameterDirection.Input, 50, datiCert.NumCertificato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognome", DbType.String, ParameterDirection.Input, 50, datiCert.Cognome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nome", DbType.String, ParameterDirection.Input, 50, datiCert.Nome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@sesso", DbType.String, ParameterDirection.Input, 50, datiCert.Sesso));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cf", DbType.String, ParameterDirection.Input, 50, datiCert.CF));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoIl", DbType.String, ParameterDirection.Input, 50, datiCert.DataNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoA", DbType.String, ParameterDirection.Input, 50, datiCert.LuogoNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoProv", DbType.String, ParameterDirection.Input, 2, datiCert.PvNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codiceTesseraSanitaria", DbType.String, ParameterDirection.Input, 50, datiCert.TesseraSanitaria));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@aslAppartenenza", DbType.String, ParameterDirection.Input, 50, datiCert.AslAppartenenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codICD9", DbType.String, ParameterDirection.Input, 50, datiCert.CodiceNosologico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DescrPatologia", DbType.String, ParameterDirection.Input, 255, datiCert.DescrPatologia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@luogoDocumento", DbType.String, ParameterDirection.Input, 50, datiCert.Luogo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@dataDocumento", DbType.String, ParameterDirection.Input, 50, datiCert.Data));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognomeMedico", DbType.String, ParameterDirection.Input, 50, datiCert.CognomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nomeMedico", DbType.String, ParameterDirection.Input, 50, datiCert.NomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numIscrizioneOrdine", DbType.String, ParameterDirection.Input, 50, datiCert.IscrizioneOrdineMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cfMedico", DbType.String, ParameterDirection.Input, 50, datiCert.CfMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@provAlboMedico", DbType.String, ParameterDirection.Input, 2, datiCert.ProvAlbo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@RegioneMedico", DbType.String, ParameterDirection.Input, 50, datiCert.Regione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ASLAppartenzaMedico", DbType.String, ParameterDirection.Input, 50, datiCert.ASLAppartenzaMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ViaResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.ViaResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@NumResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.NumResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ProvResidenza", DbType.String, ParameterDirection.Input, 2, datiCert.ProvResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ComuneResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.ComuneResidenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CapResidenza", DbType.String, ParameterDirection.Input, 50, datiCert.CAP));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CognomeDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.CognomeDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@NomeDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.NomeDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ViaDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.ViaDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@NumDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.NumDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ProvDelegato", DbType.String, ParameterDirection.Input, 2, datiCert.ProvDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ComuneDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.ComuneDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CapDelegato", DbType.String, ParameterDirection.Input, 50, datiCert.CAPDelegato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DataAmmalatoStart", DbType.String, ParameterDirection.Input, 50, datiCert.DataAmmalatoStart));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DataAmmalatoEnd", DbType.String, ParameterDirection.Input, 50, datiCert.DataAmmalatoEnd));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Trattamento", DbType.String, ParameterDirection.Input, 50, datiCert.Trattamento));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Ramo", DbType.String, ParameterDirection.Input, 50, datiCert.Ramo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Sezione", DbType.String, ParameterDirection.Input, 50, datiCert.Sezione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Patologia", DbType.String, ParameterDirection.Input, 50, datiCert.Patologia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@TipoVisita", DbType.String, ParameterDirection.Input, 50, datiCert.TipoVisita));

                // The send timestamp must be added before @progrCertificato because its '?' sits
                // in SET, ahead of the WHERE placeholder. Moving it would shift every later value
                // by one position.
                if (newdata)
                {
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@dataOraInvio", DbType.String, ParameterDirection.Input, 50, DateTime.Now.ToString()));
                }
                // Without newdata the key is the forty-first value. With newdata the timestamp is
                // forty-first and the key forty-second.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, idCert));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
                // The row count is not checked, so an unknown idCert still returns the number.
                id = datiCert.NumCertificato;
            }
            catch (Exception ex)
            {
                // The message prefix is "UpdateCert: ", the same one the Invalidi update uses.
                SendMedException objEx = new SendMedException("UpdateCert: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return id;
        }

        /// <summary>
        /// Overwrites every stored field of the Invalidi certificate found by idCert and optionally
        /// stamps the send time. It returns numeroCertificato as passed in, not a value read from
        /// the database.
        /// </summary>
        public static string UpdateCert(string idCert, string numeroCertificato, string cognome, string nome, string sesso, string cf, string natoIl, string natoA, string natoProv, string codiceTesseraSanitaria, string aslAppartenenza, string anamnesi, string obiettivita, string diagnosi, string terapia, string codICD9, string codCertificazione, string finiRilascio, string luogoDocumento, string dataDocumento, string cognomeMedico, string nomeMedico, string numIscrizioneOrdine, string cfMedico, bool newdata, string ulteriorePatologia, string provAlboMedico)
        {
            OleDbCommand objCmd = null;
            string id = string.Empty;
            string sql = null;

            // The SET list has twenty-five '?' fields, ending with provAlboMedico, and the
            // parameters below are added in the same order. With newdata the timestamp is the
            // twenty-sixth value and the key the twenty-seventh; without it the key is the
            // twenty-sixth.
            sql = "UPDATE " + nameCertTable + " SET "
                + "numeroCertificato = ?"
                + ", cognome= ?"
                + ",nome=?,sesso=?,cf=?,natoIl=?,natoA=?,natoProv=?,codiceTesseraSanitaria=?,aslAppartenenza=?,anamnesi=?,obiettivita=?,diagnosi=?,terapia=?"
                + ", codICD9=?"
                + ", codCertificazione=?"
                + ",finiRilascio=?,luogoDocumento=?,dataDocumento=?,cognomeMedico=?,nomeMedico=?,numIscrizioneOrdine=?"
                + ", cfMedico=?"
                + ",ulteriorePatologia =?"
                + ",  provAlboMedico=?";

            if (newdata)
            {
                sql = sql + ", dataOraInvio = ?";
            }

            sql += " WHERE progrCertificato=?";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numeroCertificato", DbType.String, ParameterDirection.Input, 50, numeroCertificato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognome", DbType.String, ParameterDirection.Input, 50, cognome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nome", DbType.String, ParameterDirection.Input, 50, nome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@sesso", DbType.String, ParameterDirection.Input, 50, sesso));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cf", DbType.String, ParameterDirection.Input, 50, cf));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoIl", DbType.String, ParameterDirection.Input, 50, natoIl));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoA", DbType.String, ParameterDirection.Input, 50, natoA));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@natoProv", DbType.String, ParameterDirection.Input, 50, natoProv));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codiceTesseraSanitaria", DbType.String, ParameterDirection.Input, 50, codiceTesseraSanitaria));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@aslAppartenenza", DbType.String, ParameterDirection.Input, 50, aslAppartenenza));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@anamnesi", DbType.String, ParameterDirection.Input, 1000, anamnesi));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@obiettivita", DbType.String, ParameterDirection.Input, 1000, obiettivita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@diagnosi", DbType.String, ParameterDirection.Input, 1000, diagnosi));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@terapia", DbType.String, ParameterDirection.Input, 1000, terapia));
                // codICD9 is sized 100 here, while InsertDati binds the same field with size 50.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codICD9", DbType.String, ParameterDirection.Input, 100, codICD9));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codCertificazione", DbType.String, ParameterDirection.Input, 50, codCertificazione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@finiRilascio", DbType.String, ParameterDirection.Input, 50, finiRilascio));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@luogoDocumento", DbType.String, ParameterDirection.Input, 50, luogoDocumento));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@dataDocumento", DbType.String, ParameterDirection.Input, 50, dataDocumento));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognomeMedico", DbType.String, ParameterDirection.Input, 50, cognomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nomeMedico", DbType.String, ParameterDirection.Input, 50, nomeMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@numIscrizioneOrdine", DbType.String, ParameterDirection.Input, 50, numIscrizioneOrdine));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cfMedico", DbType.String, ParameterDirection.Input, 50, cfMedico));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ulteriorePatologia", DbType.String, ParameterDirection.Input, 1000, ulteriorePatologia));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@provAlboMedico", DbType.String, ParameterDirection.Input, 2, provAlboMedico));

                // The same positional rule applies: the optional timestamp goes after
                // provAlboMedico and before the WHERE key.
                if (newdata)
                {
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@dataOraInvio", DbType.String, ParameterDirection.Input, 50, DateTime.Now.ToString()));
                }
                // The key is bound as Int32 here, unlike UpdateCertMalattia, which binds it as
                // String.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.Int32, ParameterDirection.Input, 50, idCert));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
                // The result is the number the caller supplied. The ExecuteNonQuery count is not
                // consulted, so an unmatched idCert still yields this value.
                id = numeroCertificato;
            }
            catch (Exception ex)
            {
                // UpdateCertMalattia uses the same "UpdateCert: " prefix, so the message alone
                // does not say which table failed.
                SendMedException objEx = new SendMedException("UpdateCert: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return id;
        }

        /// <summary>
        /// Returns the highest progrCertificato stored for this registration number, as text. When
        /// no row matches, max() yields DBNull, whose ToString() is an empty string, so the result
        /// is "". The value is the largest key for that number, not one tied to a particular
        /// insert.
        /// </summary>
        public static string SelectProgressivo(string id, string table)
        {
            string sql = null;
            OleDbCommand objCmd = null;
            OleDbDataReader dr = null;
            string result = string.Empty;

            // The caller passes the table, so one query serves both certificate tables. For
            // example, keys 15 and 17 stored for the same registration number give "17".
            sql = "SELECT max(progrCertificato) FROM " + table + " WHERE numIscrizioneOrdine= @num";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                // The parameter is built inline rather than through CreateParameter, with the same
                // settings: input, String, size 50.
                OleDbParameter oParameter = objCmd.CreateParameter();
                oParameter.ParameterName = "@num";
                oParameter.Direction = ParameterDirection.Input;
                oParameter.DbType = DbType.String;
                oParameter.Size = 50;
                oParameter.Value = id;
                objCmd.Parameters.Add(oParameter);

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                // max() with no GROUP BY yields exactly one row, NULL when nothing matches, so the
                // loop below runs once.
                dr = objCmd.ExecuteReader();

                // Only one row comes back from max(); the loop just keeps its value.
                while (dr.Read())
                {
                    result = dr[0].ToString();
                }
                // objCmd.Connection is the shared 'conn' assigned just before, so this closes the
                // shared connection.
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectProgressivo: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Lists every Invalidi certificate of the doctor with this fiscal code, oldest key first.
        /// </summary>
        public static DataTable LoadDati(string idMedico)
        {
            string sql = null;
            OleDbCommand objCmd = null;
            // The table is created before the try, so the method either returns a table or throws,
            // never null. The table is empty when the doctor has no certificates.
            DataTable objTable = new DataTable("Certificati");
            OleDbDataAdapter Adapter = new OleDbDataAdapter();

            // The column order differs from LoadDatiMalattia: here progrCertificato follows
            // esitoInvio near the end, and codICD9 comes before terapia. Callers reading by index
            // must use this order.
            sql = "SELECT numeroCertificato,cognome,nome,sesso,cf,natoIl,natoA,natoProv,codiceTesseraSanitaria,aslAppartenenza,anamnesi,obiettivita,diagnosi,codICD9,terapia,"
               + "codCertificazione,finiRilascio,luogoDocumento,dataDocumento,cognomeMedico,nomeMedico,numIscrizioneOrdine, cfMedico, dataOraInvio, esitoInvio, progrCertificato"
               + ",ulteriorePatologia, provAlboMedico";

            sql = sql + " FROM " + nameCertTable;

            sql += " WHERE cfMedico= @num";

            sql += " ORDER BY progrCertificato";

            try
            {
                // The command is built on 'conn', so this adapter uses the shared connection
                // rather than connStr.
                objCmd = new OleDbCommand(sql, conn);
                objCmd.Parameters.Add(CreateParameter(objCmd, "@num", DbType.String, ParameterDirection.Input, 50, idMedico));
                Adapter.SelectCommand = objCmd;
                // Fill opens the closed shared connection itself and closes it again afterwards.
                Adapter.Fill(objTable);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("LoadDati: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return objTable;
        }

        /// <summary>
        /// Lists the doctor's sick-leave certificates by ascending key; progrCertificato is column
        /// 0.
        /// </summary>
        public static DataTable LoadDatiMalattia(string idMedico)
        {
            string sql = null;
            OleDbCommand objCmd = null;
            DataTable objTable = new DataTable("Certificati");
            OleDbDataAdapter Adapter = new OleDbDataAdapter();

            // Besides the common fields, this list includes the Annullato and Rettificato flags
            // written by UpdateAnnullability and UpdateRettificability, and cfMedico comes last.
            sql = "SELECT progrCertificato,numeroCertificato,cognome,nome,sesso,cf,natoIl,natoA,natoProv,codiceTesseraSanitaria,aslAppartenenza,codICD9,DescrPatologia,luogoDocumento,dataDocumento,cognomeMedico,nomeMedico,numIscrizioneOrdine,dataOraInvio,esitoInvio,provAlboMedico,RegioneMedico,ASLAppartenzaMedico,ViaResidenza,NumResidenza,ProvResidenza,ComuneResidenza,CapResidenza,CognomeDelegato,NomeDelegato,ViaDelegato,NumDelegato,ProvDelegato,ComuneDelegato,CapDelegato,DataAmmalatoStart,DataAmmalatoEnd,Trattamento,Ramo,Sezione,Patologia,Annullato,Rettificato,TipoVisita,cfMedico";

            sql = sql + " FROM " + nameCertTableMalattia;

            sql += " WHERE cfMedico= @num";

            sql += " ORDER BY progrCertificato";

            try
            {
                objCmd = new OleDbCommand(sql, conn);
                // The doctor's fiscal code is the only filter, so an unknown code returns an empty
                // table rather than an error.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@num", DbType.String, ParameterDirection.Input, 50, idMedico));
                Adapter.SelectCommand = objCmd;
                Adapter.Fill(objTable);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("LoadDatiMalattia: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return objTable;
        }

        /// <summary>
        /// Returns the single certificate's fields in SELECT column order, so callers read them by
        /// position. Adding, removing or reordering a column shifts every later index, and the two
        /// certificate types use different layouts.
        /// </summary>
        public static ArrayList LoadCertificato(string idMedico, string idCert, TipoCertificato tipoCert)
        {
            string sql = null;
            OleDbCommand objCmd = null;
            ArrayList listData = null;

            OleDbDataAdapter Adapter = new OleDbDataAdapter();
            DataTable objTable = new DataTable("CERTIFICATO");
            listData = new ArrayList();

            // Any other TipoCertificato leaves sql null. The command then has no text, Fill fails,
            // and the failure surfaces as a DatabaseError.
            switch (tipoCert)
            {
                case TipoCertificato.Invalidi:
                    // In this layout, counting from zero, terapia is 13, codICD9 14,
                    // provAlboMedico 24, dataOraInvio 25 and esitoInvio 26.
                    sql = "SELECT numeroCertificato,cognome,nome,sesso,cf,natoIl,natoA,natoProv,codiceTesseraSanitaria,aslAppartenenza,anamnesi,obiettivita,diagnosi,terapia,codICD9,codCertificazione,finiRilascio,luogoDocumento,dataDocumento,cognomeMedico,nomeMedico,numIscrizioneOrdine, cfMedico, ulteriorePatologia, provAlboMedico, dataOraInvio, esitoInvio"
                    + " FROM " + nameCertTable
                    + " WHERE cfMedico= @num and progrCertificato=@progrCertificato";
                    break;
                case TipoCertificato.Malattia:
                    // In the sick-leave layout, counting from zero, dataOraInvio is 17, cfMedico
                    // 18, esitoInvio 19, Annullato 41, Rettificato 42 and TipoVisita 43.
                    sql = "SELECT numeroCertificato,cognome,nome,sesso,cf,natoIl,natoA,natoProv,codiceTesseraSanitaria,aslAppartenenza,codICD9,DescrPatologia,luogoDocumento,dataDocumento,cognomeMedico,nomeMedico, numIscrizioneOrdine,dataOraInvio,cfMedico,esitoInvio,provAlboMedico,RegioneMedico,ASLAppartenzaMedico,ViaResidenza,NumResidenza,ProvResidenza,ComuneResidenza,CapResidenza,CognomeDelegato,NomeDelegato,ViaDelegato,NumDelegato,ProvDelegato,ComuneDelegato,CapDelegato,DataAmmalatoStart,DataAmmalatoEnd,Trattamento,Ramo,Sezione,Patologia,Annullato,Rettificato,TipoVisita"
                        + " FROM " + nameCertTableMalattia
                        + " WHERE cfMedico= @num and progrCertificato=@progrCertificato";
                    break;
            }

            try
            {
                // The connection is opened before Fill, so Fill leaves it open. The explicit Close
                // after AddRange ends it on success, and the finally block ends it on failure.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                objCmd = new OleDbCommand(sql, conn);
                Adapter.SelectCommand = objCmd;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@num", DbType.String, ParameterDirection.Input, 50, idMedico));
                // Both filters must match. A key that belongs to another doctor returns no row,
                // which leads to the Rows[0] failure below.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, idCert));
                Adapter.Fill(objTable);
                // With no matching row, Rows[0] throws; the catch reports it as a DatabaseError
                // like any other failure.
                listData.AddRange(objTable.Rows[0].ItemArray);
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("LoadCertificato: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return listData;
        }

        /// <summary>
        /// Records the number and send result for one certificate and returns the updated row count
        /// as text. The result is "1" when the values are written, and "0" when the key is unknown
        /// or a number is already stored.
        /// </summary>
        public static string UpdateEsito(string idCert, string numeroCertificato, string esito, TipoCertificato tipoCert)
        {
            OleDbCommand objCmd = null;
            int count = 0;
            string sql = string.Empty;
            string table = string.Empty;

            // An unlisted type leaves 'table' empty. VerifyCertUpdate then fails on a statement
            // with no table name, and its exception is wrapped again, giving "UpdateEsito:
            // CertUpdateble: ...".
            switch (tipoCert)
            {
                case TipoCertificato.Invalidi:
                    table = nameCertTable;
                    break;
                case TipoCertificato.Malattia:
                    table = nameCertTableMalattia;
                    break;
            }

            // The number and result are written together, matched only by the key; this table has
            // no doctor filter.
            sql = " UPDATE " + table + " SET numeroCertificato=@numeroCertificato, esitoInvio = @esitoInvio WHERE progrCertificato=@progrCertificato";

            try
            {
                // The update runs only when VerifyCertUpdate finds no number yet in this
                // certificate's table. Otherwise nothing is written and the method returns "0".
                if (!VerifyCertUpdate(idCert, table))
                {
                    // VerifyCertUpdate closed the shared connection in its own finally block, so
                    // the connection is opened again below before this update runs.
                    objCmd = new OleDbCommand();
                    objCmd.CommandText = sql;
                    objCmd.CommandType = CommandType.Text;
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@numeroCertificato", DbType.String, ParameterDirection.Input, 50, numeroCertificato));
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@esitoInvio", DbType.String, ParameterDirection.Input, 50, esito));
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, idCert));

                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    objCmd.Connection = conn;
                    count = objCmd.ExecuteNonQuery();
                    objCmd.Connection.Close();
                }
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("UpdateEsito: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // count stays 0 when the update is skipped. "0" therefore covers both a skipped write
            // and a key that matched nothing.
            return count.ToString();
        }

        /// <summary>
        /// The boolean is passed as the text "True" or "False" and bound as DbType.Boolean.
        /// </summary>
        public static string UpdateAnnullability(string idCert, bool annulla)
        {
            OleDbCommand objCmd = null;
            int count = 0;
            string sql = string.Empty;

            // The flag is written only to the sick-leave table, so this method takes no
            // TipoCertificato. As in UpdateEsito, the row is matched by key alone.
            sql = " UPDATE " + nameCertTableMalattia + " SET Annullato=@Annullato WHERE progrCertificato=@progrCertificato";

            try
            {
                // Only numbered certificates are annulled, so no number check guards the flag.
                {
                    objCmd = new OleDbCommand();
                    objCmd.CommandText = sql;
                    objCmd.CommandType = CommandType.Text;
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@Annullato", DbType.Boolean, ParameterDirection.Input, 50, annulla.ToString()));
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, idCert));

                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    objCmd.Connection = conn;
                    count = objCmd.ExecuteNonQuery();
                    objCmd.Connection.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors here carry the "UpdateEsito: " prefix together with the shared
                // DatabaseError code.
                SendMedException objEx = new SendMedException("UpdateEsito: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // The row count is returned as text: "1" for a matched key and "0" otherwise.
            return count.ToString();
        }

        /// <summary>
        /// Sets or clears the Rettificato flag on one sick-leave certificate, in the same way
        /// UpdateAnnullability handles Annullato, and returns the affected row count as text.
        /// </summary>
        public static string UpdateRettificability(string idCert, bool rettifica)
        {
            OleDbCommand objCmd = null;
            int count = 0;
            string sql = string.Empty;

            sql = " UPDATE " + nameCertTableMalattia + " SET Rettificato=@Rettificato WHERE progrCertificato=@progrCertificato";

            try
            {
                // As in UpdateAnnullability, no number check guards the flag.
                {
                    objCmd = new OleDbCommand();
                    objCmd.CommandText = sql;
                    objCmd.CommandType = CommandType.Text;
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@Rettificato", DbType.Boolean, ParameterDirection.Input, 50, rettifica.ToString()));
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, idCert));

                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }
                    objCmd.Connection = conn;
                    count = objCmd.ExecuteNonQuery();
                    objCmd.Connection.Close();
                }
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("UpdateEsito: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // The result is "0" when no row has this key and "1" when one does.
            return count.ToString();
        }

        /// <summary>
        /// Returns false when the certificate already has a non-empty send timestamp, and true
        /// otherwise, including when no row matches. With 'esito' set, only a row whose esitoInvio
        /// is "1" can make it false.
        /// </summary>
        public static bool CertUpdateble(string progrCertificato, bool esito, TipoCertificato tipoCert)
        {
            string sql = null;
            OleDbCommand objCmd = null;
            OleDbDataReader dr = null;
            string result = string.Empty;
            string table = string.Empty;
            bool retVal = false;

            switch (tipoCert)
            {
                case TipoCertificato.Invalidi:
                    table = nameCertTable;
                    break;
                case TipoCertificato.Malattia:
                    table = nameCertTableMalattia;
                    break;
            }

            // retVal starts true, so every path that finds no timestamp, including no matching
            // row, leaves the certificate updatable.
            retVal = true;
            result = string.Empty;

            sql = "SELECT dataOraInvio FROM " + table + " WHERE progrCertificato =@progrCertificato";

            // For example, with esito set and a row whose esitoInvio is "0" and whose dataOraInvio
            // is filled, the extra filter drops the row. result stays empty and the method returns
            // true.
            if (esito)
            {
                sql += " and esitoInvio = @esitoInvio";
            }

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, progrCertificato));

                if (esito)
                {
                    objCmd.Parameters.Add(CreateParameter(objCmd, "@esitoInvio", DbType.String, ParameterDirection.Input, 50, "1"));
                }

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;

                short i = 0;
                dr = objCmd.ExecuteReader();

                while (dr.Read())
                {
                    // Only one column is selected, so the inner loop runs once per row. result
                    // ends up holding that row's timestamp text, or empty for NULL.
                    for (i = 0; i <= (dr.FieldCount - 1); i++)
                    {
                        if (dr.IsDBNull(i))
                        {
                            result = string.Empty;
                        }
                        else
                        {
                            // GetString expects a text column, which matches the
                            // DateTime.Now.ToString() text that the insert and update methods
                            // store.
                            result = dr.GetString(i);
                        }
                    }
                }

                // An empty result, from no row or a NULL timestamp, keeps retVal true.
                if (!result.Equals(string.Empty))
                {
                    retVal = false;
                }
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("CertUpdateble: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reports true when the certificate already has a non-empty numeroCertificato in the
        /// given table. NULL and "" both count as not numbered.
        /// </summary>
        public static bool VerifyCertUpdate(string progrCertificato, string table)
        {
            string sql = null;
            OleDbCommand objCmd = null;
            OleDbDataReader dr = null;
            string result = string.Empty;
            // retVal starts false, the opposite default to CertUpdateble. No row, or a NULL
            // number, therefore means not numbered.
            bool retVal = false;

            result = string.Empty;

            // UpdateEsito calls this with the table it has already chosen, so it takes a table
            // name rather than a TipoCertificato.
            sql = "SELECT numeroCertificato FROM " + table + " WHERE progrCertificato =@progrCertificato";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.String, ParameterDirection.Input, 50, progrCertificato));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;

                short i = 0;
                dr = objCmd.ExecuteReader();

                // If several rows match, only the last row's value decides the result.
                while (dr.Read())
                {
                    for (i = 0; i <= (dr.FieldCount - 1); i++)
                    {
                        if (dr.IsDBNull(i))
                        {
                            result = string.Empty;
                        }
                        else
                        {
                            // For example, a stored number "ABC123" leaves result non-empty, the
                            // method returns true, and UpdateEsito skips its write.
                            result = dr.GetString(i);
                        }
                    }
                }

                if (!result.Equals(string.Empty))
                {
                    retVal = true;
                }
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                // Errors carry the "CertUpdateble: " prefix, so a message with that prefix can
                // come from either check.
                SendMedException objEx = new SendMedException("CertUpdateble: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the key as text when the certificate exists, otherwise "". An empty input is
        /// looked up as 0. Non-numeric text makes int.Parse throw a FormatException before the try,
        /// so that error is not wrapped in SendMedException.
        /// </summary>
        public static string ExistCertificato(string progrCertificato, TipoCertificato tipoCert)
        {
            string sql = null;
            string table = string.Empty;
            OleDbCommand objCmd = null;
            OleDbDataReader dr = null;
            int i_PROGRESSIVO = 0;
            string result = string.Empty;

            i_PROGRESSIVO = 0;

            switch (tipoCert)
            {
                case TipoCertificato.Invalidi:
                    table = nameCertTable;
                    break;
                case TipoCertificato.Malattia:
                    table = nameCertTableMalattia;
                    break;
            }

            // Only an empty string skips parsing, so a null progrCertificato throws at Equals.
            if (!progrCertificato.Equals(string.Empty))
            {
                // For example, "0042" parses to 42. " 42 " also parses, because int.Parse accepts
                // surrounding whitespace.
                i_PROGRESSIVO = int.Parse(progrCertificato);
            }

            // Only the key is selected, so the reader returns the key itself when it exists and no
            // row otherwise.
            sql = "SELECT progrCertificato FROM " + table + " WHERE progrCertificato =@progrCertificato";

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                // The key goes out as Int32 here, while most other methods bind progrCertificato
                // as String.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.Int32, ParameterDirection.Input, 50, i_PROGRESSIVO.ToString()));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;

                short i = 0;
                dr = objCmd.ExecuteReader();

                while (dr.Read())
                {
                    for (i = 0; i <= (dr.FieldCount - 1); i++)
                    {
                        if (dr.IsDBNull(i))
                        {
                            result = string.Empty;
                        }
                        else
                        {
                            // GetInt32 requires an integer key column. The key is turned back into
                            // text from the database value, so an input of "0042" comes back as
                            // "42".
                            result = dr.GetInt32(i).ToString();
                        }
                    }
                }
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("ExistCertificato: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the certificate codes sorted by description, with a fresh connection from
        /// connStr.
        /// </summary>
        public static DataTable SelectCodiciCertificato()
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            // The result has two columns, Codice then Descrizione, ordered by description.
            sql = "SELECT Codice, Descrizione" +
                 " FROM " + nameCodiciCertificati +
                 " order by Descrizione";

            try
            {
                // This adapter opens its own connection from connStr, so the shared 'conn' is
                // never used. The finally block only closes 'conn' if something else left it open.
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);

                // Fill opens and closes the adapter's own connection, so nothing is left open on
                // success.
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectCodiciCertificato: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Looks up RAMO and PATOLOGIE for one full code in diagnosi2007. That table name is
        /// written into the SQL rather than read from configuration.
        /// </summary>
        public static DataTable SelectValuesFromICD9(string ICD9)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT RAMO, PATOLOGIE FROM diagnosi2007 WHERE [CODICE COMPLETO] = @ICD9";
            try
            {
                // Building the adapter from sql and connStr also creates its SelectCommand, which
                // is why a parameter can be added to it straight away.
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                // Null becomes "" so the parameter always has a value; a null value would leave
                // the parameter unset and the command would fail.
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@ICD9", DbType.String, ParameterDirection.Input, 0, ICD9 ?? string.Empty));
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectValuesFromICD9: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// GROUP BY gives each RAMO once.
        /// </summary>
        public static DataTable SelectRamo()
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            // The table name diagnosi2007 is written into the SQL, so the ICD9Table setting has no
            // effect on this list.
            sql = "SELECT RAMO FROM diagnosi2007 GROUP by RAMO";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectRamo: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns CODICE and NOME for every row of the region table named by codiceRegioneTable,
        /// sorted by NOME.
        /// </summary>
        public static DataTable SelectRegione()
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT CODICE,NOME FROM " + codiceRegioneTable + " ORDER BY NOME";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectRegione: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the authorities for one region code; null is searched as "".
        /// </summary>
        public static DataTable SelectCodiciASL(string codiceRegione)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            // Column names that contain spaces are bracketed, as Jet SQL requires.
            sql = "SELECT [CODICE IDENTIFICATIVO AZIENDA],[DENOMINAZIONE AZIENDA] FROM "
                + CodiciASLTable + " WHERE [CODICE REGIONE] = @codiceRegione";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@codiceRegione", DbType.String, ParameterDirection.Input, 0, codiceRegione ?? string.Empty));
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectCodiciASL: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns each postal code once for the given municipality.
        /// </summary>
        public static DataTable SelectCAPSpecifico(string comune)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            // COMUNE is matched with '='. A municipality not in the table gives an empty result,
            // not an error.
            sql = "SELECT CAP FROM " +
                CAPTable + " WHERE COMUNE = @comune GROUP By CAP";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@comune", DbType.String, ParameterDirection.Input, 0, comune ?? string.Empty));

                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectCAPSpecifico: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Lists each SEZIONE once for one RAMO from the configured ICD9 table. SelectRamo and
        /// SelectPatologia read diagnosi2007 instead.
        /// </summary>
        public static DataTable SelectSezione(string ramo)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT SEZIONE FROM " +
                 ICD9Table + " WHERE RAMO = @ramo GROUP BY SEZIONE";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@ramo", DbType.String, ParameterDirection.Input, 0, ramo ?? string.Empty));

                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectSezione: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Lists each PATOLOGIE value once for the given RAMO, read from diagnosi2007.
        /// </summary>
        public static DataTable SelectPatologia(string ramo, string sezione)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT PATOLOGIE FROM diagnosi2007" +
                " WHERE RAMO = @ramo GROUP BY PATOLOGIE";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@ramo", DbType.String, ParameterDirection.Input, 0, ramo ?? string.Empty));

                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectPatologia: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns CODICE for every row of the configured ICD9 table whose PATOLOGIE equals
        /// patologie. A null patologie is searched as empty text.
        /// </summary>
        public static DataTable SelectICD9(string ramo, string sezione, string patologie)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT CODICE FROM " +
                 ICD9Table + " WHERE PATOLOGIE = @patologie";

            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@patologie", DbType.String, ParameterDirection.Input, 0, patologie ?? string.Empty));
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectICD9: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the [CODICE COMPLETO] values for one pathology from diagnosi2007. A full code of
        /// that kind is what SelectValuesFromICD9 looks up.
        /// </summary>
        public static DataTable SelectCodiceCompleto(string patologie)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT [CODICE COMPLETO] FROM diagnosi2007 WHERE PATOLOGIE = @patologie";
            try
            {
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@patologie", DbType.String, ParameterDirection.Input, 0, patologie ?? string.Empty));
                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                // Errors here reuse the "SelectICD9: " prefix.
                SendMedException objEx = new SendMedException("SelectICD9: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns Codice and Descrizione from the table named by nameAslTable, sorted by
        /// description.
        /// </summary>
        public static DataTable SelectAsl()
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT Codice, Descrizione FROM " + nameAslTable + " order by Descrizione"; ;

            try
            {
                // Touching 'conn' here means a call before InitDB throws NullReferenceException,
                // which is reported as a DatabaseError even though the adapter never uses 'conn'.
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                // The shared connection opened above is not used by this adapter, which connects
                // through connStr itself.
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);

                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectAsl: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// The doctor table is meant to hold a single record. The method returns true only for
        /// exactly one row, so zero rows and several rows both give false.
        /// </summary>
        public static bool EsisteMedico()
        {
            string sql = null;
            DataTable dt = null;
            bool exist = false;

            //TABELLA AD UN SOLO RECORD
            dt = new DataTable();

            // Only the row count is used; the selected columns are not read.
            sql = "SELECT Nome,Cognome,CodiceFiscale,IscrizioneAlbo, ProvAlbo FROM "
                     + nameMedicoTable;

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                // Fill uses its own connection from connStr, so the shared connection opened above
                // matters only to the finally block, which closes it.
                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);

                Adapter.Fill(dt);

                // Several rows also count as "no doctor".
                if (dt.Rows.Count == 1)
                {
                    exist = true;
                }
                else
                {
                    exist = false;
                }
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("EsisteMedico: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return exist;
        }

        /// <summary>
        /// Returns every row of the doctor table with the full set of profile columns, including
        /// PP. EsisteMedico treats the table as valid only when it holds exactly one row.
        /// </summary>
        public static DataTable SelectMedico()
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            sql = "SELECT Nome,Cognome,CodiceFiscale,IscrizioneAlbo, ProvAlbo, PP, LuogoNascita, DataNascita, ProvNascita, Sesso,CodiceRegione,ASLAppartenenza" +
                 " FROM " + nameMedicoTable;

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);

                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("SelectMedico: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows inserted, normally 1. A null 'pp' throws at pp.Length and is reported
        /// as a DatabaseError.
        /// </summary>
        public static int InsertMedico(string nome, string cognome, string cf, string iscrizioneAlbo, string prov, string pp, string luogoNascita, string dataNascita, string pvNascita, string sesso, string CodiceRegione, string ASLAppartenenza)
        {
            string sql = null;
            DataTable dt = null;
            int rt = 0;

            dt = new DataTable();

            // The twelve placeholders follow the column list one for one, and the parameters below
            // are added in that same order.
            sql = "INSERT INTO " + nameMedicoTable + " (Nome,Cognome,CodiceFiscale,IscrizioneAlbo, ProvAlbo, PP, LuogoNascita, DataNascita, ProvNascita, Sesso,CodiceRegione,ASLAppartenenza) "
                + " VALUES (@nome,@cognome,@codiceFiscale,@iscrizioneAlbo, @provAlbo, @PP, @luogoNascita, @dataNascita, @provNascita, @sesso,@CodiceRegione,@ASLAppartenenza)";

            OleDbCommand objCmd = null;

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@nome", DbType.String, ParameterDirection.Input, 50, nome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cognome", DbType.String, ParameterDirection.Input, 50, cognome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@codiceFiscale", DbType.String, ParameterDirection.Input, 50, cf));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@iscrizioneAlbo", DbType.String, ParameterDirection.Input, 50, iscrizioneAlbo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@provAlbo", DbType.String, ParameterDirection.Input, 50, prov));
                // The size follows the actual text length, and an empty 'pp' gives 0, which leaves
                // Size unset.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@pp", DbType.String, ParameterDirection.Input, pp.Length, pp));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@luogoNascita", DbType.String, ParameterDirection.Input, 50, luogoNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@dataNascita", DbType.String, ParameterDirection.Input, 50, dataNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@provNascita", DbType.String, ParameterDirection.Input, 50, pvNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@sesso", DbType.String, ParameterDirection.Input, 50, sesso));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CodiceRegione", DbType.String, ParameterDirection.Input, 50, CodiceRegione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ASLAppartenenza", DbType.String, ParameterDirection.Input, 50, ASLAppartenenza));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                // Nothing here checks for an existing row. A second insert leaves two rows, after
                // which EsisteMedico returns false.
                rt = objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("InsertMedico: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return rt;
        }

        /// <summary>
        /// The doctor is keyed by fiscal code, which cannot be changed by this method. The result
        /// is 0 when no row has that code.
        /// </summary>
        public static int UpdateMedico(string nome, string cognome, string cf, string iscrizioneAlbo, string prov, string pp, string luogoNascita, string dataNascita, string pvNascita, string sesso, string CodiceRegione, string ASLAppartenenza)
        {
            string sql = null;
            DataTable dt = null;
            int rt = 0;

            dt = new DataTable();

            // The eleven SET values come first and the fiscal code comes last, as the twelfth
            // value.
            sql = "UPDATE " + nameMedicoTable + " SET Nome=?,Cognome=?,IscrizioneAlbo=?, ProvAlbo=?, PP=?, LuogoNascita=?, DataNascita=?, ProvNascita=?, Sesso=?,CodiceRegione=?,ASLAppartenenza=?"
                + " WHERE CodiceFiscale=?";

            OleDbCommand objCmd = null;

            try
            {
                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Nome", DbType.String, ParameterDirection.Input, 50, nome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Cognome", DbType.String, ParameterDirection.Input, 50, cognome));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@IscrizioneAlbo", DbType.String, ParameterDirection.Input, 50, iscrizioneAlbo));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ProvAlbo", DbType.String, ParameterDirection.Input, 50, prov));
                // As in InsertMedico, the size comes from pp.Length, so a null pp throws here and
                // is reported as an UpdateMedico DatabaseError.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@PP", DbType.String, ParameterDirection.Input, pp.Length, pp));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@LuogoNascita", DbType.String, ParameterDirection.Input, 50, luogoNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@DataNascita", DbType.String, ParameterDirection.Input, 50, dataNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ProvNascita", DbType.String, ParameterDirection.Input, 50, pvNascita));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@Sesso", DbType.String, ParameterDirection.Input, 50, sesso));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CodiceRegione", DbType.String, ParameterDirection.Input, 50, CodiceRegione));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@ASLAppartenenza", DbType.String, ParameterDirection.Input, 50, ASLAppartenenza));
                // The key is added last because its '?' is the final placeholder, in the WHERE
                // clause.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@CodiceFiscale", DbType.String, ParameterDirection.Input, 50, cf));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                // The result counts the rows whose CodiceFiscale matched; an unchanged row still
                // counts.
                rt = objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("UpdateMedico: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return rt;
        }

        /// <summary>
        /// Returns the doctor row for this fiscal code, or an empty table when there is none. A
        /// null code is searched as "".
        /// </summary>
        public static DataTable GetPPMedico(string codiceFiscale)
        {
            string sql = null;
            DataTable dt = null;

            dt = new DataTable();

            // PP comes first in this column list, while SelectMedico lists it sixth, so
            // index-based readers must use the layout of the method they call.
            sql = "SELECT PP,Nome,Cognome,CodiceFiscale,IscrizioneAlbo, ProvAlbo,CodiceRegione,ASLAppartenenza" +
                 " FROM " + nameMedicoTable +
                 " WHERE CodiceFiscale = @codiceFiscale";

            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                OleDbDataAdapter Adapter = new OleDbDataAdapter(sql, connStr);
                // Size 0 leaves the size unset, so the provider sizes the parameter from the
                // fiscal code's own length.
                Adapter.SelectCommand.Parameters.Add(CreateParameter(Adapter.SelectCommand, "@codiceFiscale", DbType.String, ParameterDirection.Input, 0, codiceFiscale ?? string.Empty));

                Adapter.Fill(dt);
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("GetPPMedico: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Deletes only when both the key and the doctor's fiscal code match. Returns the rows
        /// deleted, 0 when the pair does not match.
        /// </summary>
        public static int DeleteCertificato(string cfMedico, string progrCertificato, TipoCertificato tipoCert)
        {
            int rt = 0;
            string sql = string.Empty;

            OleDbCommand objCmd = null;
            string table = string.Empty;

            switch (tipoCert)
            {
                case TipoCertificato.Invalidi:
                    table = nameCertTable;
                    break;
                case TipoCertificato.Malattia:
                    table = nameCertTableMalattia;
                    break;
            }

            try
            {
                // Both conditions must hold. A key owned by another doctor deletes nothing and
                // returns 0.
                sql = "DELETE FROM " + table + " WHERE progrCertificato =@progrCertificato AND cfMedico = @cfMedico";

                objCmd = new OleDbCommand();
                objCmd.CommandText = sql;
                objCmd.CommandType = CommandType.Text;
                // The key text is bound as Int32. "17" targets key 17, while non-numeric text
                // fails when the command runs and comes back as a DatabaseError.
                objCmd.Parameters.Add(CreateParameter(objCmd, "@progrCertificato", DbType.Int32, ParameterDirection.Input, 50, progrCertificato));
                objCmd.Parameters.Add(CreateParameter(objCmd, "@cfMedico", DbType.String, ParameterDirection.Input, 50, cfMedico));

                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                objCmd.Connection = conn;
                // ExecuteNonQuery reports the rows deleted, and that count is the method's result.
                rt = objCmd.ExecuteNonQuery();
                objCmd.Connection.Close();
            }
            catch (Exception ex)
            {
                SendMedException objEx = new SendMedException("DeleteCertificato: " + ex.Message);
                objEx.ErrorCode = ErrorCode.DatabaseError_1045_19.ToString() + ":" + ((int)ErrorCode.DatabaseError_1045_19).ToString();
                throw objEx;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return rt;
        }

        /// <summary>
        /// Builds one parameter for cmd from a name, type, direction, size and text value, without
        /// adding it. Every caller passes the result straight to cmd.Parameters.Add.
        /// </summary>
        private static OleDbParameter CreateParameter(OleDbCommand cmd, string name, DbType type, ParameterDirection direction, int size, string value)
        {
            // cmd.CreateParameter only makes an OleDbParameter; the parameter joins cmd.Parameters
            // only when the caller adds it.
            OleDbParameter oParameter = cmd.CreateParameter();
            try
            {
                oParameter.ParameterName = name;
                oParameter.Direction = direction;
                oParameter.DbType = type;

                // A size of 0 leaves Size unset, so the provider works it out from the value; the
                // lookup queries pass 0 for that reason.
                if (size != 0)
                {
                    oParameter.Size = size;
                }
                // Every value arrives as a string and is converted to the parameter's DbType when
                // the command runs. For example, Int32 with "12" becomes 12, and Boolean with
                // "True" (from bool.ToString()) becomes true. Text that cannot be converted fails
                // at execution inside the caller's try.
                oParameter.Value = value;
                return oParameter;
            }
            catch (Exception ex)
            {
                // 'throw ex' rethrows the same exception object with its stack trace restarted
                // here. The caller's catch block then wraps it in SendMedException.
                throw ex;
            }
        }
    }
}
