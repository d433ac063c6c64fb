namespace BLL
{
    public class TkefimIsra_6_1
    {
        private static readonly IDAL.ITkefimIsra_6_1 dal = DALFactory.DataAccess.CreateTkefimIsra_6_1();
        public Model.TkefimIsraInfo_6_1 GetTkefimIsra(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTkefimIsra(out Err, FP);
        }

        public bool WriteTkefimIsra(Model.TkefimIsraInfo_6_1 TII, string FP = null)
        {
            if (TII == null)
                return false;
            return dal.WriteTkefimIsra(TII, FP);
        }
        public Model.TkefimIsraInfo_6_1 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TkefimIsraInfo_6_1 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }

    }
    public class TekrotCartTayar
    {
        private static readonly IDAL.ITekrotCartTayar dal = DALFactory.DataAccess.CreateTekrotCartTayar();
        public Model.TekrotCartTayarInfo_4_4 GetTekrotCartTayar(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetTekrotCartTayar(out Err, FP);
        }
        public bool WriteToTekrotCartTayar(Model.TekrotCartTayarInfo_4_4 T_TAYAR, string FP = null)
        {
            if (T_TAYAR == null)
                return false;
            return dal.WriteToTekrotCartTayar(T_TAYAR, FP);
        }
        public Model.TekrotCartTayarInfo_4_4 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.TekrotCartTayarInfo_4_4 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
    public class Vector_5_34
    {
        private static readonly IDAL.IVector_5_34 dal = DALFactory.DataAccess.CreateVector34();
        public Model.VectorInfo_5_34 GetVector_5_34(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_34(out Err, FP);
        }
        public bool WriteToVectorInfo_5_34(Model.VectorInfo_5_34 V34, string FP = null)
        {
            if (V34 == null)
                return false;
            return dal.WriteToVectorInfo_5_34(V34, FP);
        }
        public Model.VectorInfo_5_34 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_34 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
    public class Vector_5_12
    {
        private static readonly IDAL.IVector_5_12 dal = DALFactory.DataAccess.CreateVector12();
        public Model.VectorInfo_5_12 GetVector_5_12(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_12(out Err, FP);
        }
        public bool WriteToVectorInfo_5_12(Model.VectorInfo_5_12 V12, string FP = null)
        {
            if (V12 == null)
                return false;
            return dal.WriteToVectorInfo_5_12(V12, FP);
        }
        public Model.VectorInfo_5_12 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_12 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }

    }
    public class Vector_5_44
    {
        private static readonly IDAL.IVector_5_44 dal = DALFactory.DataAccess.CreateVector44();
        public Model.VectorInfo_5_44 GetVector_5_44(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_44(out Err, FP);
        }
        public bool WriteToVectorInfo_5_44(Model.VectorInfo_5_44 V44, string FP = null)
        {
            if (V44 == null)
                return false;
            return dal.WriteToVectorInfo_5_44(V44, FP);
        }
        public Model.VectorInfo_5_44 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_44 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
    public class Vector_5_11
    {
        private static readonly IDAL.IVector_5_11 dal = DALFactory.DataAccess.CreateVector11();
        public Model.VectorInfo_5_11 GetVector_5_11(out string Err, string FP = null)
        {
            Err = "";
            return dal.GetVector_5_11(out Err, FP);
        }
        public bool WriteToVectorInfo_5_11(Model.VectorInfo_5_11 V11, string FP = null)
        {
            if (V11 == null)
                return false;
            return dal.WriteToVectorInfo_5_11(V11, FP);
        }
        public Model.VectorInfo_5_11 GetObject(string DATA, bool IS_TANDEM = false)
        {
            if (string.IsNullOrWhiteSpace(DATA))
                return null;
            return dal.GetObject(DATA, IS_TANDEM);
        }
        public string GetDataFromObject(Model.VectorInfo_5_11 d)
        {
            if (d == null)
                return null;
            return dal.GetDataFromObject(d);
        }
    }
}
