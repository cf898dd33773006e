// Stand-in for the Kactus application server: each answer is computed from the call's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using KGnCpusuBD.ServiceReference;

namespace KGnCpusuServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class KGnCpusuService : IKGnCpusuWCF
    {
        // Proveedores compartidos por todas las sesiones
        private static readonly Dictionary<string, List<string>> proveedores = new Dictionary<string, List<string>>();
        private bool sesionIniciada;

        private static string Texto(object o)
        {
            return o is object[] a ? "{" + string.Join(", ", a.Select(Texto)) + "}" : Convert.ToString(o);
        }

        private void Registrar(string operacion, params object[] argumentos)
        {
            Console.WriteLine(operacion + "(" + string.Join(", ", argumentos.Select(Texto)) + ")");
            if (operacion != "ProgramLogin" && !sesionIniciada)
            {
                throw new FaultException("Sesion no iniciada");
            }
        }

        private static List<string> Proveedor(string nombre, bool crear)
        {
            if (!proveedores.ContainsKey(nombre))
            {
                if (!crear)
                {
                    throw new FaultException("Proveedor no existe: " + nombre);
                }
                proveedores[nombre] = new List<string>();
            }
            return proveedores[nombre];
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Registrar("ProgramLogin", (object)pDataIN);
            string usuario = pDataIN != null && pDataIN.Length > 0 ? Convert.ToString(pDataIN[0]) : "";
            pDataOUT = null;
            pStError = "";
            if (usuario == "")
            {
                pStError = "Usuario no valido";
                return 1;
            }
            sesionIniciada = true;
            pDataOUT = new object[] { usuario, OperationContext.Current.SessionId };
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Registrar("AS_ApplyUpdates", ProviderName, Delta, MaxErrors, OwnerData);
            lock (proveedores)
            {
                Proveedor(ProviderName, true).Add(Texto(Delta));
            }
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText,
            ref object[] Params, ref object OwnerData)
        {
            Registrar("AS_GetRecords", ProviderName, Count, Options, CommandText, Params, OwnerData);
            lock (proveedores)
            {
                List<string> filas = Proveedor(ProviderName, false);
                filas = Count >= 0 ? filas.Take(Count).ToList() : filas;
                RecsOut = filas.Count;
                return string.Join("\n", filas);
            }
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Registrar("AS_DataRequest", ProviderName, Data);
            return string.Join(",", Data);
        }

        public object AS_GetProviderNames()
        {
            Registrar("AS_GetProviderNames");
            lock (proveedores)
            {
                return string.Join(",", proveedores.Keys);
            }
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Registrar("AS_GetParams", ProviderName, OwnerData);
            lock (proveedores)
            {
                return Proveedor(ProviderName, false).Count;
            }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Registrar("AS_RowRequest", ProviderName, Row, RequestType, OwnerData);
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Registrar("AS_Execute", ProviderName, CommandText, Params, OwnerData);
            lock (proveedores)
            {
                Proveedor(ProviderName, true).Add(CommandText);
            }
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            string pStError;
            return Eco(pDataIN, out pDataOUT, out pStError, "Generic");
        }

        public DateTime BuscarFechaServidor()
        {
            Registrar("BuscarFechaServidor");
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Registrar("ActualizarSalidas", pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Registrar("BuscarPathProgramaArreglo", pArrPrograma, pStParams, pStTipUsua, pStCodUsua);
            pDataOUT = pArrPrograma;
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Registrar("GenerarRMT", (object)pDataIN);
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Registrar("AsignaEmpresa", (object)pDataIN);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            return Eco(pDataIN, out pDataOUT, out pStError, "EjecutarSQL");
        }

        public int Progreso(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Eco(pDataIn, out pDataOut, out pStError, "Progreso");
        }

        public int Procesar(object[] pDataIn, out object[] pDataOut, out string pStError)
        {
            return Eco(pDataIn, out pDataOut, out pStError, "Procesar");
        }

        private int Eco(object[] pDataIN, out object[] pDataOUT, out string pStError, string operacion)
        {
            Registrar(operacion, (object)pDataIN);
            pDataOUT = pDataIN;
            pStError = "";
            return pDataIN.Length;
        }
    }
}
