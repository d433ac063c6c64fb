/*
 * Resolves data-access objects and their companion types at run time through reflection, so the
 * concrete classes come from assemblies named in the application's configuration instead of
 * compile-time references. Three app settings name the assemblies: AppDAL and AppDALData supply
 * the companion types handed back as Type objects, and AssDAL supplies the implementation classes
 * that are cast to the IDAL interfaces. Most kinds come as a pair: one method returns the assembly
 * and passes the companion Type out through an out parameter, and another instantiates the
 * matching implementation. Every lookup builds the full type name as assembly name, a dot, then
 * the class name, so each assembly's simple name must equal the namespace of the types it holds.
 */
using System;
using System.Configuration;
using System.Reflection;
using IDAL;
using Model;
using FileReadWriterDAL;

namespace DALFactory
{
    public sealed class DataAccess
    {
        /// <summary>
        /// Private so the class cannot be instantiated; every member is static.
        /// </summary>
        private DataAccess() { }

        /// <summary>
        /// Read once, during type initialization, from the AppDAL setting. It serves both as the
        /// assembly name passed to Assembly.Load and as the namespace prefix for the looked-up
        /// types. A missing key leaves it null, and Assembly.Load then throws ArgumentNullException
        /// on the first call that uses it.
        /// </summary>
        private static readonly string path = ConfigurationManager.AppSettings["AppDAL"];
        /// <summary>
        /// Same role as path, but for the AppDALData assembly. Only GetGenericType,
        /// GetAssemblyTypeDataInfo, GetAssemblyTypeJENRInfo and GetAssemblyTypeStartInfo read from
        /// it.
        /// </summary>
        private static readonly string pathData = ConfigurationManager.AppSettings["AppDALData"];

        /// <summary>
        /// Names the assembly holding the implementation classes. Each method that builds an
        /// implementation object, including CreateGenericData, loads this assembly and prefixes the
        /// class name with it.
        /// </summary>
        private static readonly string pathDAL =
            ConfigurationManager.AppSettings["AssDAL"];


        /// <summary>
        /// Looks up any class in the AppDAL assembly by its short name. Example: with AppDAL set to
        /// Foo and NAME "Bar", it returns the type Foo.Bar. If the assembly has no such type, it
        /// returns null, because Assembly.GetType without a throw flag returns null for an unknown
        /// name.
        /// </summary>
        public static Type CreateType(string NAME)
        {
            // Assembly.Load runs on every call. Once the assembly is loaded, the runtime returns
            // that same assembly, so repeated calls do not load it again.
            Assembly assembly = Assembly.Load(path);
            return assembly.GetType(path + "." + NAME);
        }


        /// <summary>
        /// Returns the AppDAL assembly and passes out its HeaderInfo type, so the caller holds both
        /// the type and the assembly it came from. T is null if the assembly has no HeaderInfo.
        /// </summary>
        public static Assembly CreateHeader(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".HeaderInfo");
            return assembly;
        }

        /// <summary>
        /// Creates the Header implementation from the AssDAL assembly. CreateInstance uses the
        /// public parameterless constructor and returns null when the class name is not found, so
        /// the cast also yields null. A class that is found but does not implement IHeader makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public static IHeader CreateHeader()
        {
            string className = pathDAL + ".Header";
            return (IHeader)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// The pairs from here on repeat the CreateHeader pattern, each with its own companion type
        /// in AppDAL and implementation class in AssDAL.
        /// </summary>
        public static Assembly CreateAssemblyHeaderClubs(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".HeaderClubsInfo");
            return assembly;
        }

        public static IHeaderClubs CreateHeaderClubsInstance()
        {
            string className = pathDAL + ".HeaderClubs";
            return (IHeaderClubs)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly CreateDynamicMishudarMasof(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".DynamicMishudarMasofInfo");
            return assembly;
        }

        public static IDynamicMishudarMasof CreateDynamicMishudarMasofInstance()
        {
            string className = pathDAL + ".DynamicMishudarMasof";
            return (IDynamicMishudarMasof)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// This method only passes out the companion type; the matching factory,
        /// CreateParamSolekManpikInstance, appears further down.
        /// </summary>
        public static Assembly CreateParamSolekManpik(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".ParamSolekManpikInfo");
            return assembly;
        }

        /// <summary>
        /// Returns the ParmData type directly, without the assembly, or null if AppDAL has no such
        /// type.
        /// </summary>
        public static Type CreateParams()
        {
            Assembly assembly = Assembly.Load(path);
            return assembly.GetType(path + ".ParmData");
        }

        /// <summary>
        /// Builds the class named Ipay_defs from the AssDAL assembly and casts it to the Ipay_defs
        /// type in scope. The created object must be assignable to that type, otherwise the cast
        /// throws.
        /// </summary>
        public static Ipay_defs CreateIpay_defs()
        {
            string className = pathDAL + ".Ipay_defs";
            Assembly assembly = Assembly.Load(path);
            return (Ipay_defs)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Overload of the factory above, told apart only by the out parameter. Instead of creating
        /// an object, it passes out the Ipay_defs type found in the AppDAL assembly.
        /// </summary>
        public static Assembly CreateIpay_defs(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".Ipay_defs");
            return assembly;
        }

        public static IParamSolekManpik CreateParamSolekManpikInstance()
        {
            string className = pathDAL + ".ParamSolekManpik";
            return (IParamSolekManpik)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out ParammSolekCartTayarInfo from AppDAL; T is null if the name is not found.
        /// </summary>
        public static  Assembly GetAssemblyTypeParammSolekCartTayar(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".ParammSolekCartTayarInfo");
            return assembly;
        }

        public static  IParammSolekCartTayar CreateParammSolekCartTayarInstance()
        {
            string className = pathDAL + ".ParammSolekCartTayar";
            return (IParammSolekCartTayar)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out ParammClalimInfo; it pairs with CreateParammClalimInstance below.
        /// </summary>
        public static Assembly GetAssemblyTypeParammClalim(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".ParammClalimInfo");
            return assembly;
        }

        public static IParammClalim CreateParammClalimInstance()
        {
            string className = pathDAL + ".ParammClalim";
            return (IParammClalim)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// The companion type name carries a numeric suffix while the implementation class
        /// MuadonSellelix does not. Both names must match the deployed assemblies exactly, because
        /// GetType and CreateInstance compare names case-sensitively.
        /// </summary>
        public static Assembly GetAssemblyTypeMuadonSellelix(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".MuadonSellelixInfo_3_6_1");
            return assembly;
        }

        /// <summary>
        /// The interface keeps the _3_6_1 suffix while the class name drops it; only the interface
        /// must line up with the cast.
        /// </summary>
        public static IMuadonSellelix_3_6_1 CreateMuadonSellelixInstance()
        {
            string className = pathDAL + ".MuadonSellelix";
            return (IMuadonSellelix_3_6_1)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeMoadonBrarotecCard(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".MoadonBrarotecCardInfo_3_6_3");
            return assembly;
        }

        /// <summary>
        /// From here on the factories are named Create plus the class name, without the Instance
        /// suffix. The behavior is the same: load AssDAL, create by name, then cast.
        /// </summary>
        public static IMoadonBrarotecCard CreateMoadonBrarotecCard()
        {
            string className = pathDAL + ".MoadonBrarotecCard";
            return (IMoadonBrarotecCard)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeMesparMoadonCal(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".MesparMoadonCalInfo_3_6_4");
            return assembly;
        }

        public static IMesparMoadonCal CreateMesparMoadonCal()
        {
            string className = pathDAL + ".MesparMoadonCal";
            return (IMesparMoadonCal)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out TecrotCartPLInfo_4_1; the suffix belongs to the type name and must appear in
        /// the assembly exactly as written.
        /// </summary>
        public static Assembly GetAssemblyTypeTecrotCartPL(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TecrotCartPLInfo_4_1");
            return assembly;
        }

        public static ITecrotCartPL CreateTecrotCartPL()
        {
            string className = pathDAL + ".TecrotCartPL";
            return (ITecrotCartPL)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeTecrotShitaZero(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TecrotShitaZeroInfo_4_2");
            return assembly;
        }

        public static ITecrotShitaZero CreateTecrotShitaZero()
        {
            string className = pathDAL + ".TecrotShitaZero";
            return (ITecrotShitaZero)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeTecrotShitaOne(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TecrotShitaOneInfo_4_3");
            return assembly;
        }

        public static ITecrotShitaOne CreateTecrotShitaOne()
        {
            string className = pathDAL + ".TecrotShitaOne";
            return (ITecrotShitaOne)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeTekrotCartTayar(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TekrotCartTayarInfo_4_4");
            return assembly;
        }

        public static ITekrotCartTayar CreateTekrotCartTayar()
        {
            string className = pathDAL + ".TekrotCartTayar";
            return (ITekrotCartTayar)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// In this pair the method, the companion type and the interface all keep the _6_1 suffix.
        /// </summary>
        public static Assembly GetAssemblyTypeTkefimIsra_6_1(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TkefimIsraInfo_6_1");
            return assembly;
        }

        /// <summary>
        /// The implementation class name keeps the _6_1 suffix here, unlike MuadonSellelix above.
        /// </summary>
        public static ITkefimIsra_6_1 CreateTkefimIsra_6_1()
        {
            string className = pathDAL + ".TkefimIsra_6_1";
            return (ITkefimIsra_6_1)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeTkefimCal_6_2(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TkefimCalInfo_6_2");
            return assembly;
        }

        public static ITkefimCal_6_2 CreateTkefimCal_6_2()
        {
            string className = pathDAL + ".TkefimCal_6_2";
            return (ITkefimCal_6_2)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeTkefimFuture_6_3(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".TkefimFutureInfo_6_3");
            return assembly;
        }

        public static ITkefimFuture_6_3 CreateTkefimFuture_6_3()
        {
            string className = pathDAL + ".TkefimFuture_6_3";
            return (ITkefimFuture_6_3)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out VectorInfo1, which has no underscore-number suffix, unlike the Vector types
        /// that follow.
        /// </summary>
        public static Assembly GetAssemblyTypeVectorInfo1(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo1");
            return assembly;
        }

        public static IVector1 CreateVector1()
        {
            string className = pathDAL + ".Vector1";
            return (IVector1)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// The method name ends in 4, but the type looked up is VectorInfo_5_4. The later Vector
        /// methods map the same way; for example, GetAssemblyTypeVector11 reads VectorInfo_5_11.
        /// </summary>
        public static Assembly GetAssemblyTypeVector4(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_4");
            return assembly;
        }

        /// <summary>
        /// Creates Vector_5_4 from AssDAL and casts it to IVector_5_4; a missing class yields null.
        /// </summary>
        public static IVector_5_4 CreateVector4()
        {
            string className = pathDAL + ".Vector_5_4";
            return (IVector_5_4)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector6(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_6");
            return assembly;
        }

        public static IVector_5_6 CreateVector6()
        {
            string className = pathDAL + ".Vector_5_6";
            return (IVector_5_6)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector11(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_11");
            return assembly;
        }

        public static IVector_5_11 CreateVector11()
        {
            string className = pathDAL + ".Vector_5_11";
            return (IVector_5_11)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector12(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_12");
            return assembly;
        }

        /// <summary>
        /// Same pattern for Vector_5_12; the extra space in the signature has no effect.
        /// </summary>
        public static  IVector_5_12 CreateVector12()
        {
            string className = pathDAL + ".Vector_5_12";
            return (IVector_5_12)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector15(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_15");
            return assembly;
        }

        public static IVector_5_15 CreateVector15()
        {
            string className = pathDAL + ".Vector_5_15";
            return (IVector_5_15)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector17(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_17");
            return assembly;
        }

        public static IVector_5_17 CreateVector17()
        {
            string className = pathDAL + ".Vector_5_17";
            return (IVector_5_17)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector18(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_18");
            return assembly;
        }

        public static IVector_5_18 CreateVector18()
        {
            string className = pathDAL + ".Vector_5_18";
            return (IVector_5_18)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector31(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_31");
            return assembly;
        }

        public static IVector_5_31 CreateVector31()
        {
            string className = pathDAL + ".Vector_5_31";
            return (IVector_5_31)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector34(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_34");
            return assembly;
        }

        public static IVector_5_34 CreateVector34()
        {
            string className = pathDAL + ".Vector_5_34";
            return (IVector_5_34)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector41(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_41");
            return assembly;
        }

        public static IVector_5_41 CreateVector41()
        {
            string className = pathDAL + ".Vector_5_41";
            return (IVector_5_41)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out VectorInfo_5_44, or null when AppDAL has no such type.
        /// </summary>
        public static Assembly GetAssemblyTypeVector44(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_44");
            return assembly;
        }

        public static IVector_5_44 CreateVector44()
        {
            string className = pathDAL + ".Vector_5_44";
            return (IVector_5_44)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector64(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_64");
            return assembly;
        }

        public static IVector_5_64 CreateVector64()
        {
            string className = pathDAL + ".Vector_5_64";
            return (IVector_5_64)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector80(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_80");
            return assembly;
        }

        public static IVector_5_80 CreateVector80()
        {
            string className = pathDAL + ".Vector_5_80";
            return (IVector_5_80)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector81(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_81");
            return assembly;
        }

        public static IVector_5_81 CreateVector81()
        {
            string className = pathDAL + ".Vector_5_81";
            return (IVector_5_81)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out VectorInfo_5_82, following the naming rule described at
        /// GetAssemblyTypeVector4.
        /// </summary>
        public static Assembly GetAssemblyTypeVector82(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_82");
            return assembly;
        }

        public static IVector_5_82 CreateVector82()
        {
            string className = pathDAL + ".Vector_5_82";
            return (IVector_5_82)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector83(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_83");
            return assembly;
        }

        public static IVector_5_83 CreateVector83()
        {
            string className = pathDAL + ".Vector_5_83";
            return (IVector_5_83)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out VectorInfo_5_90. The two methods after CreateVector90 return further types
        /// from the same assembly.
        /// </summary>
        public static Assembly GetAssemblyTypeVector90(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_90");
            return assembly;
        }

        public static IVector_5_90 CreateVector90()
        {
            string className = pathDAL + ".Vector_5_90";
            return (IVector_5_90)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Returns MethodFields1 from the AppDAL assembly without passing out the assembly. The
        /// lookup itself does not involve VectorInfo_5_90.
        /// </summary>
        public static Type GetTypeVector90Method1()
        {
            Assembly assembly = Assembly.Load(path);
            return assembly.GetType(path + ".MethodFields1");
        }
        /// <summary>
        /// Same as GetTypeVector90Method1, but for MethodFields2; returns null if that type is
        /// absent.
        /// </summary>
        public static Type GetTypeVector90Method2()
        {
            Assembly assembly = Assembly.Load(path);
            return assembly.GetType(path + ".MethodFields2");
        }

        public static Assembly GetAssemblyTypeVector91(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_91");
            return assembly;
        }

        public static IVector_5_91 CreateVector91()
        {
            string className = pathDAL + ".Vector_5_91";
            return (IVector_5_91)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector92(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_92");
            return assembly;
        }

        public static IVector_5_92 CreateVector92()
        {
            string className = pathDAL + ".Vector_5_92";
            return (IVector_5_92)Assembly.Load(pathDAL).CreateInstance(className);
        }

        public static Assembly GetAssemblyTypeVector93(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_93");
            return assembly;
        }

        public static IVector_5_93 CreateVector93()
        {
            string className = pathDAL + ".Vector_5_93";
            return (IVector_5_93)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Last Vector pair. It follows the same scheme, mapping 97 to VectorInfo_5_97 and
        /// Vector_5_97.
        /// </summary>
        public static Assembly GetAssemblyTypeVector97(out Type T)
        {
            Assembly assembly = Assembly.Load(path);
            T = assembly.GetType(path + ".VectorInfo_5_97");
            return assembly;
        }

        /// <summary>
        /// Returns null when AssDAL has no Vector_5_97 class.
        /// </summary>
        public static IVector_5_97 CreateVector97()
        {
            string className = pathDAL + ".Vector_5_97";
            return (IVector_5_97)Assembly.Load(pathDAL).CreateInstance(className);
        }


        /// <summary>
        /// Maps a type T to the class with the same short name in the AppDALData assembly. It
        /// creates a throwaway T with Activator.CreateInstance&lt;T&gt;(), so T needs a public
        /// parameterless constructor. It then takes the runtime type's Name, which omits the
        /// namespace. Example: for T = Foo.Bar and AppDALData set to Baz, it resolves Baz.Bar, or
        /// returns null if Baz has none.
        /// </summary>
        public static Type GetGenericType<T>()
        {
            Assembly assembly = Assembly.Load(pathData);
            return assembly.GetType(pathData + "." + Activator.CreateInstance<T>().GetType().Name);
        }

        /// <summary>
        /// Returns an IGenericData&lt;T&gt; backed by GenericConverterData`1 in the AssDAL
        /// assembly. That open generic is closed over T with MakeGenericType and then built with
        /// its parameterless constructor.
        /// </summary>
        public static IGenericData<T> CreateGenericData<T>()
        {
            // Creating a T first means a T without a public parameterless constructor fails here
            // with MissingMethodException, before any assembly is loaded.
            object d = Activator.CreateInstance<T>();
            string clsName = d.GetType().Name;
            // Returns null when the type name is empty or whitespace, so callers have to be ready
            // for a null result.
            if (string.IsNullOrWhiteSpace(clsName))
                return null;
            // `1 is the runtime name suffix for a generic class with one type parameter. If AssDAL
            // has no such type, GetType returns null and the chained MakeGenericType call throws
            // NullReferenceException.
            return (IGenericData<T>)Activator.CreateInstance(Assembly.Load(pathDAL).GetType(pathDAL + ".GenericConverterData`1").MakeGenericType(typeof(T)));
        }

        /// <summary>
        /// Reads DataInfo from the AppDALData assembly rather than AppDAL. The matching
        /// implementation still comes from AssDAL, through CreateDataInfo.
        /// </summary>
        public static Assembly GetAssemblyTypeDataInfo(out Type T)
        {
            Assembly assembly = Assembly.Load(pathData);
            T = assembly.GetType(pathData + ".DataInfo");
            return assembly;
        }

        public static IData CreateDataInfo()
        {
            string className = pathDAL + ".Data";
            return (IData)Assembly.Load(pathDAL).CreateInstance(className);
        }


        /// <summary>
        /// Passes out JENRInfo from the AppDALData assembly; it pairs with CreateJENRInfo, which
        /// builds the JENR implementation from AssDAL.
        /// </summary>
        public static Assembly GetAssemblyTypeJENRInfo(out Type T)
        {
            Assembly assembly = Assembly.Load(pathData);
            T = assembly.GetType(pathData + ".JENRInfo");
            return assembly;
        }

        /// <summary>
        /// The method name ends in Info, but it creates the class JENR, not JENRInfo.
        /// </summary>
        public static IJENR CreateJENRInfo()
        {
            string className = pathDAL + ".JENR";
            return (IJENR)Assembly.Load(pathDAL).CreateInstance(className);
        }

        /// <summary>
        /// Passes out StartInfo from AppDALData; T is null if that type is absent.
        /// </summary>
        public static Assembly GetAssemblyTypeStartInfo(out Type T)
        {
            Assembly assembly = Assembly.Load(pathData);
            T = assembly.GetType(pathData + ".StartInfo");
            return assembly;
        }

        /// <summary>
        /// Creates the Start implementation from AssDAL; a class that is not found yields null.
        /// </summary>
        public static IStart CreateStartInfo()
        {
            string className = pathDAL + ".Start";
            return (IStart)Assembly.Load(pathDAL).CreateInstance(className);
        }

    }
}
