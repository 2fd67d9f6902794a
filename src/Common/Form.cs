namespace RalvaNixCommon
{
	/// <summary>
	/// 各功能窗体的基类
	/// </summary>
	public class Form : System.Windows.Forms.Form
	{
	}

	/// <summary>
	/// 各功能窗体使用的网格
	/// </summary>
	public class MyC1FlexGrid : C1.Win.C1FlexGrid.C1FlexGrid
	{
	}
}
