/*
 * Each of the three page entry points resolves a native handle for the file of the executing
 * assembly and caches it in a static field that all instances share. Each entry then makes a
 * native ShareCall with its own fixed token and keeps the result in its own static flag.
 * Afterwards it passes its arguments on to RunBody.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace lannorio.WebModules
{
	#region "  myWeb 基类  "


	public partial class myWeb : System.Web.UI.Page
	{
		

		#region  页面载入时验证  

		/// <summary>
		/// Zero means unresolved, so a zero result from GetModuleHandle is retried on the next
		/// entry.
		/// </summary>
		private static int moduleHandle;
		/// <summary>
		/// Each flag stays false until its call returns true, so failed calls repeat on later
		/// requests.
		/// </summary>
		private static bool pageLoadReady;
		private static bool onInitReady;
		private static bool initComponentReady;

		[DllImport("kernel32", EntryPoint = "GetModuleHandleA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern int GetModuleHandle([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpModuleName);
		[DllImport("MShare.dll", EntryPoint = "F1B0C9B05CF2496c8873B60602A22743", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
		private static extern bool ShareCall(int handle, int methodToken, int arg1, int arg2, int arg3);

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(moduleHandle==0){string location=System.Reflection.Assembly.GetExecutingAssembly().Location;moduleHandle=GetModuleHandle(ref location);}
			// RunBody runs whether or not ShareCall succeeded; only the flag records the outcome.
			if(!pageLoadReady){pageLoadReady=ShareCall(moduleHandle,13848,0,0,1);}
			this.RunBody(RuntimeHelpers.GetObjectValue(sender), e);

		}

		#endregion

		public string shopkind="";
		
		#region  重载OnInit  

		protected override void OnInit(System.EventArgs e)
		{
			if(moduleHandle==0){string location=System.Reflection.Assembly.GetExecutingAssembly().Location;moduleHandle=GetModuleHandle(ref location);}
			if(!onInitReady){onInitReady=ShareCall(moduleHandle,13866,0,0,1);}
			this.RunBody(e);
			
		}


		#endregion
	
		#region Web 窗体设计器生成的代码


		//CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
		private void InitializeComponent()
		{
			if(moduleHandle==0){string location=System.Reflection.Assembly.GetExecutingAssembly().Location;moduleHandle=GetModuleHandle(ref location);}
			if(!initComponentReady){initComponentReady=ShareCall(moduleHandle,13877,0,0,1);}
			this.RunBody();
		}

	

		#endregion
	}


	#endregion

}
