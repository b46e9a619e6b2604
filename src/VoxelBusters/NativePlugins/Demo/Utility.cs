/*
 * Captures a screenshot named Screenshot.png when the component starts, and exposes a path that
 * joins the persistent data folder with that same file name.
 */
using UnityEngine;
using System.IO;

namespace VoxelBusters.NativePlugins.Demo
{
	public class Utility : MonoBehaviour
	{
		#region Unity methods
		
		private void Start () {
			Application.CaptureScreenshot("Screenshot.png");
		}
		
		#endregion
		
		#region Public static methods

		public static string GetScreenshotPath ()
		{
			return Path.Combine(Application.persistentDataPath, "Screenshot.png");
		}
		
		#endregion
	}	
}
