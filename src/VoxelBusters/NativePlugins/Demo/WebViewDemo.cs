/*
 * Holds inspector-editable settings for a web view demo: a URL, an HTML string, JavaScript, an
 * evaluation string and a list of URL schemes.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{	
	public class WebViewDemo : NPDisabledFeatureDemo
	{
		#region Fields
		[SerializeField]
		private string m_url;

		[SerializeField, Multiline(6)]
		private string m_HTMLString;

		[SerializeField]
		private string m_javaScript;

		[SerializeField]
		private string m_evalString;

		[SerializeField]
		private string[] m_schemeList		= new string[3] { "unity", "mailto", "tel" };
		#endregion
	}
}
