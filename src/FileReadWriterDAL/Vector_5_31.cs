using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using Model;

namespace FileReadWriterDAL
{
	/// <summary>
	/// This class Implements IVector_5_31 for File Reading and Writing.
	/// </summary>
	/// <remarks>
	/// <para>If Index_Position is -1 then checking of header will be done, means data with header of Vector_5_31 will be written into File.</para>
	///  <para> <code>If(INDEX_POSITION==-1)</code></para>
	///  <para>In App.config you may assign 
	///  <para><code><add key="Vector31" value="<PATH TO THE DIRECTORY>"/></code></para>
	/// </remarks>
	public class Vector_5_31 : IDAL.IVector_5_31
	{
		int _INDEX_POSITION;
		string FILE_PATH;
		private readonly string FILE_NAME;
		string WD;

		public int INDEX_POSITION
		{
			get { return _INDEX_POSITION; }
			set { _INDEX_POSITION = value; }
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks>
		/// <para>Initilasation of all fields..</para>
		/// </remarks>
		public Vector_5_31()
		{
			INDEX_POSITION = -1;
			try
			{
				// A missing "Vector31" key yields null, which later ends in the "Path to File not
				// found" result.
				FILE_PATH = ConfigurationManager.AppSettings["Vector31"];
			}
			catch
			{
				FILE_PATH = null;
			}
			try
			{
				WD = ConfigurationManager.AppSettings["WorkingDirectory"];
			}
			catch
			{
				WD = null;
			}
			// FILE_PATH is reassigned by every read and write, so the configured value is kept in
			// readonly FILE_NAME. When FP is a directory, only its file-name part is reused.
			FILE_NAME = FILE_PATH;
		}

		/// <summary>
		/// This methods reads the content of Vector_5_31 Void File ionto a VectorInfo_5_31 Object.
		/// </summary>
		/// <param name="FP"> Path to the data file. If data file doesn't exist in your location may specify location to FP. If FP is Valid file Path   or a Directory Path then it will take that path ,In case if Directory Path is provided the configured file name or else 'Data.txt' inside it will be used.. If FP is not specified / null it will use the path specified in App.Config
		/// <para><code>FP='D:\\Temp'</code></para>
		/// </param>
		/// <returns>
		/// Can return a <see cref="VectorInfo_5_31()">VectorInfo_5_31</see> Object or null.
		/// </returns>
		public VectorInfo_5_31 GetVector_5_31(out string Err, string FP = null)
		{
			Err = "";
			if (FP != null)
			{
				try
				{
					GetFilePath(FP,out Err);
				}
				catch (Exception ex)
				{
					Err = ex.Message;
					FILE_PATH = null;
				}
			}
			else
			{
				// With no FP, the configured name is resolved against the WorkingDirectory
				// setting.
				FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
			}
			if (string.IsNullOrEmpty(FILE_PATH))
			{
				Err = "ERROR: Path to File not found...";
				return null;
			}
			
			HeaderInfo header = new HeaderInfo();
			GenericData GENERIC_DATA = new GenericData();
			Type _type = null;
			DALFactory.DataAccess.GetAssemblyTypeVector31(out _type);
			// A null type returns null with Err still empty, unlike the path failure above.
			if (string.IsNullOrEmpty(FILE_PATH) || _type == null) return null;
			VectorInfo_5_31 V31= GENERIC_DATA.GET_OBJECT<VectorInfo_5_31>(_type, FILE_PATH, out Err);
			if (V31 != null && header != null)
			{
				// The header is always a fresh HeaderInfo, replacing any header the reader filled.
				V31.header = header;
				return V31;
			}
			else
				return null;
		}

		/// <summary>
		/// Sets FILE_PATH from FP. An empty FP changes nothing, so FILE_PATH keeps the value from
		/// the constructor or from the last call. Err is always left empty here.
		/// </summary>
		private void GetFilePath(string FP, out string Err)
		{
			Err = "";
			if (!String.IsNullOrEmpty(FP))
			{
				FileAttributes? att = null;
				try
				{
					 att = File.GetAttributes(FP);
				}
				catch
				{
					// A path that cannot be queried, such as one not yet created, is then taken as
					// a file path exactly as given.
					att = null;
				}
				if (att == null || ((att & FileAttributes.Directory) != FileAttributes.Directory &&
					!string.IsNullOrEmpty(Path.GetFileName(FP))) )
				{
					FILE_PATH = FP;
				}
				else
				{
					if ((att & FileAttributes.Directory) == FileAttributes.Directory &&
							!string.IsNullOrEmpty(FILE_NAME) && !string.IsNullOrEmpty(Path.GetFileName(FILE_NAME))
						)
					{
						// Example: FP D:\Temp is a directory and the configured value is
						// C:\Cfg\v31.dat, giving D:\Temp\v31.dat. With no usable configured name,
						// D:\Temp\Data.txt is used instead.
						FILE_PATH = Path.Combine(FP, Path.GetFileName(FILE_NAME));
					}
					else
					{
						FILE_PATH = Path.Combine(FP, @"Data.txt");
					}

				}
			}
		}
		/// <summary>
		/// This methods writes the content of VectorInfo_5_31 Object into a file given through Path.
		/// </summary>
		/// <remarks>
		/// <para>Format of File needed to read the content is Specified here <see cref="VectorInfo_5_31()">VectorInfo_5_31</see></para>
		/// </remarks>
		/// <param name="V31">An object of Type <see cref="VectorInfo_5_31()">VectorInfo_5_31</see> which is supposed to be Written.</param>
		/// <param name="FP"> Path to the data file. If data file doesn't exist in your location may specify location to FP. If FP is Valid file Path   or a Directory Path then it will take that path ,In case if Directory Path is provided the configured file name or else 'Data.txt' inside it will be used.. If FP is not specified / null it will use the path specified in App.Config
		/// <para><code>FP='D:\\Temp'</code></para>
		/// </param>
		/// <returns>
		/// True or False
		/// </returns>
		public bool WriteToVectorInfo_5_31(VectorInfo_5_31 V31, string FP = null)
		{
			string Err = "";
			try
			{
				if (FP != null)
				{
					try
					{
						GetFilePath(FP, out Err);
					}
					catch
					{
						// The rethrow reaches the outer catch, which logs the message and returns
						// false.
						throw;
					}
				}
				else
				{
						FILE_PATH = PelbeRo.Helper.GetfullPath(FILE_NAME, WD);
				}
				if (string.IsNullOrEmpty(FILE_PATH))
				{
					throw new ApplicationException("ERROR: Path to File not found...");
				}
				// The current file is read first. Passing FILE_PATH resolves it again, and a file
				// path or a path not yet created comes back unchanged, so the read and the write
				// hit the same file.
				var V31old = GetVector_5_31(out Err, FILE_PATH);
				//Comparer Check
				if (V31old == null || V31old.CompareTo(V31) > 0)
				{
					// Reached only when there is no readable old data or the old value compares
					// greater than V31.
					Type _type = null;
				    var ObjAssembly = DALFactory.DataAccess.GetAssemblyTypeVector31(out _type);
					GenericData GENERIC_DATA = new GenericData();
					if (_type != null && !string.IsNullOrEmpty(FILE_PATH))
					{
						return GENERIC_DATA.WriteToGenericObject<VectorInfo_5_31>(V31, _type, FILE_PATH, "N");
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				PelbeRo.Helper.WriteLog(ex.Message);
				return false;
			}
			// Also reached when the old data compares equal or lower; nothing is written but true
			// is still returned.
			return true;
		}
		/// <summary>
		/// This methods Converts a string DATA into an OBJECT of Type VectorInfo_5_31. if IS_TANDEM is true, it means that you have Byte Data with You.
		/// </summary>
		///<param name="DATA"> Data which has to be converted into Object. Make sure data has right format in accordance with <see cref="VectorInfo_5_31()">VectorInfo_5_31</see>. to use it.
		/// </param>
		/// <param name="IS_TANDEM">
		/// <para><code>IS_TANDEM=false</code></para>
		/// </param>
		/// <returns>
		/// Can return a <see cref="VectorInfo_5_31()">VectorInfo_5_31</see> Object or null.
		/// </returns>
		public VectorInfo_5_31 GetObject(string DATA, bool IS_TANDEM = false)
		{
			// Null, empty or whitespace-only DATA returns null before the factory is asked.
			if (string.IsNullOrWhiteSpace(DATA)) return null;
			HeaderInfo header = new HeaderInfo();
			GenericData GENERIC_DATA = new GenericData();
			Type _type = null;
			VectorInfo_5_31 V31 = null;
			DALFactory.DataAccess.GetAssemblyTypeVector31(out _type);
			if ( _type == null) return null;
			try
			{
				V31 = GENERIC_DATA.GET_OBJECT_DATA<VectorInfo_5_31>(_type, DATA.ToCharArray(), IS_TANDEM);
				if (V31 != null && header != null)
				{
					V31.header = header;
					return V31;
				}
				else
					return null;
			}
			catch (Exception ex)
			{
				PelbeRo.Helper.WriteLog(ex.Message);
				// If the parse itself threw, V31 is still null here.
				return V31;
			}
		}
		/// <summary>
		/// This methods Converts an OBJECT of Type VectorInfo_5_31  into a string DATA.
		/// </summary>
		///<param name="d"> OBJECT of Type <see cref="VectorInfo_5_31()">VectorInfo_5_31></see>.
		/// </param>
		/// <returns>
		/// Can return a <see cref="System.String">string</see> or null.
		/// </returns>
		public string GetDataFromObject(VectorInfo_5_31 d)
		{

			try
			{
				Type _type;
				var AssemblyObj = DALFactory.DataAccess.GetAssemblyTypeVector31(out _type);
				GenericData GENERIC_DATA = new GenericData();
				if (_type != null)
				{
					return GENERIC_DATA.GetFromoGenericObject<VectorInfo_5_31>(d, _type, "N");
				}
				return null;
			}
			catch (Exception ex)
			{
				// Exceptions are only logged and give null, the same result as a missing type.
				PelbeRo.Helper.WriteLog(ex.Message);
				return null;
			}
		}

	}
}
