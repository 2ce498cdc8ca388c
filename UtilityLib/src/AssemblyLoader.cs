using System;
using System.IO;
using System.Reflection;

namespace UtilityLib
{
    /// <summary>
    /// Loads a plug-in type by name from an external .dll and returns a new instance only when the
    /// type implements InterfaceClass; otherwise returns null.
    /// </summary>
    public class AssemblyLoader
    {
        #region Private

        //private members
        private string pathAssembly = string.Empty;
        private string fullName = string.Empty;
        private string interfaceClass = string.Empty; 

        #endregion

        #region Constructors

        //costruction
        public AssemblyLoader() { }

        public AssemblyLoader( string pathAssembly, string fullName )
        {
            PathAssembly = pathAssembly;
            FullName = fullName;
        }

        /// <summary>
        /// The interface name is stored so the parameterless GetInstance can use it; it is compared
        /// by simple name through Type.GetInterface.
        /// </summary>
        public AssemblyLoader( string pathAssembly, string fullName, string interfaceName )
        {
            PathAssembly = pathAssembly;
            FullName = fullName;
            InterfaceClass = interfaceName;
        }

        #endregion

        #region Public

        #region Properties

        //PUBLIC PROPERTIES
        /// <summary>
        /// Nome completo e percorso del file .dll contenente l'implementazio delle classi
        /// </summary>
        public string PathAssembly
        {
            get { return pathAssembly; }
            set{ pathAssembly = value; }
        }
        
        /// <summary>
        ///  Nome completo delle classi implementazione dell'interfaccia di riferimento
        /// </summary>
        
        public string FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

                
        /// <summary>
        /// Nome completo della classe interfaccia
        /// </summary>
       
        public string InterfaceClass
        {
            get { return interfaceClass; }
            set { interfaceClass = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Restituisce l'istanza totale del file .dll gestendo l'eccezione
        /// </summary>
        /// <returns></returns>
        public object GetInstance()
        {
            // Any failure, including a missing file, is rethrown as a plain Exception carrying
            // only the message, so callers cannot catch FileNotFoundException or other specific
            // types here.
            try
            {
                bool exist = File.Exists( PathAssembly );
                if( !exist )
                    throw new FileNotFoundException( string.Format( "Il file specificato {0} non esiste.", pathAssembly ) );

                //Per caricare l'assembly dinamicamente  (IMPORTANTE)
                Assembly assemblyLoad = Assembly.LoadFrom( PathAssembly );

                //Restituisce istanza classe DA autocaricare
                Type type = assemblyLoad.GetType( FullName );

                    
                //Controlla se la classe implementa l'interfaccia passata come parametro
                if( null != type && (null != type.GetInterface( InterfaceClass )) )
                {
                    // Activator.CreateInstance needs a public parameterless constructor on the
                    // plug-in type, or it throws and ends up in the wrapping catch.
                    return Activator.CreateInstance( type );
                }
                else
                {
                    return null;
                }
                
            }
            catch( Exception exc )
            {

                throw new Exception( "AssemblyLoader.GetInstance: " + exc.Message );

            }


        }

        /// <summary>
        /// Overwrites InterfaceClass, so later calls to the parameterless GetInstance on the same
        /// object use this interface name too.
        /// </summary>
        public object GetInstance( string interfaceName )
        {
            InterfaceClass = interfaceName;

            try
            {
                bool exist = File.Exists( PathAssembly );
                if( !exist )
                    throw new FileNotFoundException( string.Format( "Il file specificato {0} non esiste.", pathAssembly ) );

                //Per caricare l'assembly dinamicamente  (IMPORTANTE)
                //carica un assembly dal suo percorso assoluto.
                Assembly assemblyLoad = Assembly.LoadFrom( PathAssembly );

                //Restituisce istanza classe DA autocaricare
                Type type = assemblyLoad.GetType( FullName );

                //Controlla se la classe implementa l'interfaccia passata come parametro
                if( null != type && (null != type.GetInterface( InterfaceClass )) )
                {
                    // Requires a public parameterless constructor on the plug-in type.
                    return Activator.CreateInstance( type );
                }
                else
                {
                    return null;
                }
                
            }
            catch( Exception exc )
            {

                throw new Exception( "AssemblyLoader.GetInstance: " + exc.Message );

            }


        } 

        #endregion

        #endregion


    }
}
