/*
 * Exposes a COM object that forwards each call to a WCF service channel. It turns the loosely
 * typed values a COM client passes (object, DBNull) into the object[] arrays the service contract
 * expects, and turns service faults into COMException. Set_Appserver must run first to build the
 * channel. ProgramLogin then records its input, so InicializaServer can later rebuild the channel
 * and log in again with the same data. Several methods catch CommunicationException and
 * TimeoutException, reconnect through InicializaServer and repeat the call once; others report
 * those failures as a COMException carrying the idle-timeout text, while ProgramLogin and Procesar
 * return a status code.
 */
using System;
using System.Runtime.InteropServices;
using KGnCpusuBD.ServiceReference;
using System.ServiceModel;
using KactusDiscovery;

namespace KGnCpusuBD
{
    /// <summary>
    /// COM-visible class. The AutoDual class interface gives COM clients both late-bound and vtable
    /// access to its public members, and the ProgId lets them create it by name. All service state
    /// lives in the fields below, so one instance holds one channel and one remembered login.
    /// </summary>
    [ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("046F584F-17AE-44D4-8ED5-8C793BFBB2A9")]
	[ProgId("KGnCpusuBD.KGnCpusu")]
    public class KGnCpusu : IServiceClient, Midas.IAppServer, IDisposable
    {
        /// <summary>
        /// Channel to the service, null until Set_Appserver runs. A call made before that ends in a
        /// NullReferenceException inside the method's try, which its general catch turns into a
        /// COMException.
        /// </summary>
        private IKGnCpusuWCF com = null;
        /// <summary>
        /// Last login input passed to ProgramLogin, replayed by InicializaServer when reconnecting.
        /// </summary>
        private object g_data_in = null;
        /// <summary>
        /// Receives the output of the login replayed by InicializaServer.
        /// </summary>
        private object g_data_out = null;
        /// <summary>
        /// Error text of the replayed login; it becomes the COMException message when that login
        /// returns 1.
        /// </summary>
        private string g_Txterror = null;
        /// <summary>
        /// Connection values kept from Set_Appserver, so InicializaServer can build a fresh channel
        /// from the same two arguments.
        /// </summary>
        private string g_valueA = null;
        private string g_valueB = null;
        /// <summary>
        /// Text placed after the exception type name in the COMException raised when a
        /// communication failure or timeout is not retried.
        /// </summary>
        private string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        //CONSTRUCTOR
        public KGnCpusu(){  }

        /// <summary>
        /// Rebuilds the channel and logs in again with the stored input, so Set_Appserver and
        /// ProgramLogin must have run before. ProgramLogin turns a communication failure or timeout
        /// into a return of 1. A reconnect that cannot reach the service therefore ends here as a
        /// COMException with that failure's message, and that exception propagates out of the
        /// caller's catch block.
        /// </summary>
        private void InicializaServer()
        {
            this.Set_Appserver(this.g_valueA, this.g_valueB);
            // 1 is the failure code ProgramLogin returns; any other value counts as a successful
            // login.
            if (this.ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
            {
                throw new System.Runtime.InteropServices.COMException(g_Txterror);
            }
        }

        //APPSERVER
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            // Forwards the update delta. A null result becomes DBNull.Value, so the COM caller
            // gets a Null variant rather than a null reference.
            try
            {
                object o;
                o = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (o == null)
                {
                    return System.DBNull.Value;
                }
                else
                {
                    return o;
                }
            }
            catch (System.ServiceModel.FaultException f)
            {
                // Service faults keep only the fault's own message.
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // After a communication failure the channel is rebuilt and the call repeated once.
                // The repeat sits outside the try, so if it fails too, its exception leaves the
                // method as it is, not as a COMException.
                this.InicializaServer();
                object o;
                o = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (o == null)
                {
                    return System.DBNull.Value;
                }
                else
                {
                    return o;
                }
            }
            catch (System.TimeoutException)
            {
                // Timeouts take the same single reconnect-and-retry path.
                this.InicializaServer();
                object o;
                o = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (o == null)
                {
                    return System.DBNull.Value;
                }
                else
                {
                    return o;
                }
            }    
            catch (System.Exception f)
            {
                // Any other exception becomes a COMException whose message is the exception's full
                // type name followed directly by its message, with no separator.
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// Normalises the COM arguments before the call. A null CommandText becomes an empty
        /// string, a DBNull Params becomes an empty string, and any Params value that is not
        /// already an object[] is wrapped in a one-element array. For example, Params = 5 is sent
        /// as {5}, and Params = DBNull is sent as {""}.
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText,
            ref object Params, ref object OwnerData)
        {
            if(CommandText == null)
            {
                CommandText = "";
            }
            if (Params is System.DBNull)
            {
                Params = "";
            }
            object[] Params2;
            // Params2 is built once, outside the try, so the retries below send the same array.
            if (!(Params is object[]) || (Params is System.DBNull))
            {
                Params2 = new object[] { Params };
            }
            else
            {
                Params2 = (object[])Params;
            }
            try
            {
                object o;
                o = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params2, ref OwnerData);
                // Params goes back to the caller as an empty string, not as the array the service
                // returned through Params2.
                Params = "";
                return o;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnect and retry once, as in AS_ApplyUpdates. Here the result is returned as
                // it is, with no DBNull mapping for null.
                this.InicializaServer();
                object o;
                o = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params2, ref OwnerData);
                Params = "";
                return o;
            }
            catch (System.TimeoutException)
            {
                this.InicializaServer();
                object o;
                o = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Params2, ref OwnerData);
                Params = "";
                return o;
            }  
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// A DBNull Data is sent as {""}; any other value is cast to object[]. The cast runs before
        /// the try, so a non-array value throws InvalidCastException straight to the caller rather
        /// than a COMException.
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] Data2;
            if (!(Data is System.DBNull))
            {
                Data2 = (object[])Data;
            }
            else
            {
                Data2 = new object[] { "" };
            }
            try
            {
                return com.AS_DataRequest(ProviderName, Data2);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Only communication failures are retried here; a timeout is reported with the
                // idle-timeout text instead.
                this.InicializaServer();
                return com.AS_DataRequest(ProviderName, Data2);
            }
            catch (System.TimeoutException f)
            {
                // The message is the exception type name joined directly to the idle-timeout text.
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// Same error mapping as AS_DataRequest: one retry on communication failure, and a
        /// COMException with the idle-timeout text on timeout.
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// OwnerData is passed by reference through the channel, so changes the service makes to it
        /// reach the COM caller. Error handling matches AS_GetProviderNames.
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// Forwards the row request unchanged, with the same retry-on-communication-failure
        /// handling as AS_GetParams.
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// Never retries. A communication failure passes on its own message and a timeout the
        /// idle-timeout text, both as a COMException.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        // SERVICIO KGnCpusu
        public void Set_Appserver(string valueA, string valueB)
        {
	        // Guarda las variables a y b
            g_valueA = valueA;
            g_valueB = valueB;

            // InicializaServer calls this on every reconnect, so the channel is rebuilt from the
            // stored values each time.
            com = new ServiceWrapper<KGnCpusuBD.ServiceReference.IKGnCpusuWCF>(valueA,valueB).Channel;
        }

        // SERVICIO KGnCpusu

        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            // The input is stored first, before the cast and the call, so a later reconnect can
            // replay this login even if this attempt fails.
            try
            {
                g_data_in = p_data_in;
                object[] p_data_in2 = (object[])p_data_in;
                object[] p_data_out2;
                int o = com.ProgramLogin(p_data_in2, out p_data_out2, out p_txtError);
                p_data_out = p_data_out2;
                return o;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                // An unreachable service or a timeout becomes a failure result: return 1, a boxed
                // 0 as output and the exception message as error text. InicializaServer depends on
                // this 1.
                p_data_out = 0;
                p_txtError = f.Message;
                return 1;
            }
            catch (System.TimeoutException f)
            {
                p_data_out = 0;
                p_txtError = f.Message;
                return 1;
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
        }

        /// <summary>
        /// A DBNull input is sent as {""}; otherwise the value must be an object[]. The cast runs
        /// outside the try, so a wrong type throws InvalidCastException unwrapped.
        /// </summary>
        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] pDataIN2;
            if (pDataIN is System.DBNull)
            {
                pDataIN2 = new object[] { "" };
            }
            else
            {
                pDataIN2 = (object[])pDataIN;
            }
            try
            {
                object[] pDataOUT2;
                int o = com.Generic(pDataIN2, out pDataOUT2);
                pDataOUT = pDataOUT2;
                return o;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                // No retry here: communication failures and timeouts both become a COMException
                // with the type name and the idle-timeout text.
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + f.Message);
            }
        }

        /// <summary>
        /// This method and the four after it share one error mapping. None of them retries, and
        /// each puts two spaces between the exception type name and the message.
        /// </summary>
        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua,
            string pStCodUsua, out object pDataOUT)
        {
            try
            {
                // The cast sits inside the try, so a non-array argument surfaces as a COMException
                // whose text starts with System.InvalidCastException.
                object[] pArrPrograma2 = (object[])pArrPrograma;
                object[] pDataOUT2;
                com.BuscarPathProgramaArreglo(pArrPrograma2, pStParams, pStTipUsua, pStCodUsua, out pDataOUT2);
                pDataOUT = pDataOUT2;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        public int GenerarRMT(object pDataIN)
        {
            try
            {
                // The input must be an object[]; any other type ends in the general catch as
                // described for BuscarPathProgramaArreglo.
                object[] pDataIN2 = (object[])pDataIN;
                return com.GenerarRMT(pDataIN2);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] pDataIN2 = (object[])pDataIN;
                com.AsignaEmpresa(pDataIN2);
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.TimeoutException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + Message);
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        /// <summary>
        /// Retries once after a communication failure or a timeout. The catch blocks cast the input
        /// again because the first cast's variable is scoped to the try block.
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            {
                object[] pDataIN2 = (object[])pDataIN;
                object[] pDataOUT2;
                int o = com.EjecutarSQL(pDataIN2, out pDataOUT2, out pStError);
                pDataOUT = pDataOUT2;
                return o;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // The repeat runs outside any try, so a second failure, or the COMException from a
                // failed re-login, leaves the method directly.
                this.InicializaServer();
                object[] pDataIN2 = (object[])pDataIN;
                object[] pDataOUT2;
                int o = com.EjecutarSQL(pDataIN2, out pDataOUT2, out pStError);
                pDataOUT = pDataOUT2;
                return o;
            }
            catch (System.TimeoutException)
            {
                this.InicializaServer();
                object[] pDataIN2 = (object[])pDataIN;
                object[] pDataOUT2;
                int o = com.EjecutarSQL(pDataIN2, out pDataOUT2, out pStError);
                pDataOUT = pDataOUT2;
                return o;
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        /// <summary>
        /// Same reconnect-and-retry handling as EjecutarSQL, including the repeated cast in each
        /// catch.
        /// </summary>
        public int Progreso(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                object[] pDataIn2 = (object[])pDataIn;
                object[] pDataOut2;
                int o = com.Progreso(pDataIn2, out pDataOut2, out pStError);
                pDataOut = pDataOut2;
                return o;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                object[] pDataIn2 = (object[])pDataIn;
                object[] pDataOut2;
                int o = com.Progreso(pDataIn2, out pDataOut2, out pStError);
                pDataOut = pDataOut2;
                return o;
            }
            catch (System.TimeoutException)
            {
                this.InicializaServer();
                object[] pDataIn2 = (object[])pDataIn;
                object[] pDataOut2;
                int o = com.Progreso(pDataIn2, out pDataOut2, out pStError);
                pDataOut = pDataOut2;
                return o;
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        public int Procesar(object pDataIn, out object pDataOut, out string pStError)
        {
            try
            {
                object[] pDataIn2 = (object[])pDataIn;
                object[] pDataOut2;
                int o = com.Procesar(pDataIn2, out pDataOut2, out pStError);
                pDataOut = pDataOut2;
                return o;
            }
            catch (System.ServiceModel.FaultException f)
            {
                throw new System.Runtime.InteropServices.COMException(f.Message);
            }
            catch (System.ServiceModel.CommunicationException f)
            {
                // Unlike ProgramLogin, a communication failure or timeout here returns 0, with a
                // boxed 0 as output and the exception message as error text, and no reconnect is
                // attempted.
                pDataOut = 0;
                pStError = f.Message;
                return 0;
            }
            catch (System.TimeoutException f)
            {
                pDataOut = 0;
                pStError = f.Message;
                return 0;
            }
            catch (System.Exception f)
            {
                throw new System.Runtime.InteropServices.COMException(f.GetType().FullName + "  " + f.Message);
            }
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }

        // si existe comm lo cierro
        public void Dispose()
        {

            // A channel that was never created is skipped. Close on a faulted WCF channel throws,
            // so a faulted channel is aborted instead. The service channel is cast to
            // IClientChannel to reach State, Abort and Close.
            if (com != null)
            {
               if (((IClientChannel)com).State == CommunicationState.Faulted)
               {
                      ((IClientChannel)com).Abort();
               }
               else
               {

                      ((IClientChannel)com).Close();
               }
            }
        }
    }

    /// <summary>
    /// COM-visible interface for the service operations that are not AS_ methods, implemented by
    /// KGnCpusu. Its array parameters are typed object, so COM callers can pass variants that the
    /// class casts to object[].
    /// </summary>
    [ComVisible(true)]
    [Guid("1C93E2CC-04EF-4072-AD4D-55D41EDB59B5")]
    public interface IServiceClient
    {
        /// <summary>
        /// Must be called before any other member, since it creates the channel they use.
        /// </summary>
        void Set_Appserver(string valueA, string valueB);

        /// <summary>
        /// Returns 1 on failure, including when the service cannot be reached or times out.
        /// </summary>
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);

        int Generic(object pDataIN, out object pDataOUT);

        DateTime BuscarFechaServidor();    

        void ActualizarSalidas(string pStCodProg);

        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, 
            string pStTipUsua, string pStCodUsua, out object pDataOUT);

        int GenerarRMT(object pDataIN);

        void AsignaEmpresa(object pDataIN);

        /// <summary>
        /// On a communication failure or timeout the class reconnects and retries once before
        /// returning.
        /// </summary>
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);

        int Progreso(object pDataIn, out object pDataOut, out string pStError);

        /// <summary>
        /// Returns 0 with the error text when the service cannot be reached or times out.
        /// </summary>
        int Procesar(object pDataIn, out object pDataOut, out string pStError);
    }
}
