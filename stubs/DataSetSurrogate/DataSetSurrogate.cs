// Stands in for Microsoft's DataSetSurrogate sample: a serializable copy of a DataSet (its tables, columns with their types, rows).
using System;
using System.Data;
using System.IO;

[Serializable]
public class DataSetSurrogate
{
	string xml;

	public DataSetSurrogate(DataSet ds)
	{
		StringWriter w = new StringWriter();
		ds.WriteXml(w, XmlWriteMode.WriteSchema);
		xml = w.ToString();
	}

	public DataSet ConvertToDataSet()
	{
		DataSet ds = new DataSet();
		ds.ReadXml(new StringReader(xml), XmlReadMode.ReadSchema);
		return ds;
	}
}
