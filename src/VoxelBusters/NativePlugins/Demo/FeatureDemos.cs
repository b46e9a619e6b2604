/*
 * Declares the fields of several demo components, each derived from NPDisabledFeatureDemo, which
 * keep settings from the inspector and working state in these fields. None of these classes
 * declares any method here, and NetworkConnectivityDemo and CloudServicesDemo declare no fields at
 * all.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{
	public class NotificationDemo : NPDisabledFeatureDemo
	{
		#region Fields
		
		/// <summary>
		/// Serialized, so the notification type is set in the inspector and drawn through
		/// EnumMaskField over NotificationType.
		/// </summary>
		[SerializeField]
		[EnumMaskField(typeof(NotificationType))]
		private NotificationType			m_notificationType;
		
		/// <summary>
		/// A non-generic ArrayList, so its elements are untyped objects and must be cast when read.
		/// </summary>
		private System.Collections.ArrayList	m_scheduledNotificationIDList	= new System.Collections.ArrayList();
		
		#endregion
	}
	
	public class RemoteNotificationTest : NPDisabledFeatureDemo
	{
		#region Fields
		
		[SerializeField]
		[EnumMaskField(typeof(NotificationType))]
		private NotificationType							m_notificationType;
		
		#endregion
	}
	
	public class GameServicesDemo : NPDisabledFeatureDemo
	{
		
		#region Fields
		
		//Leaderboard properties
		[SerializeField]
		[Header("Leaderboard Properties")]
		private eLeaderboardTimeScope		m_timeScope;
		private Leaderboard					m_curLeaderboard;
		private string						m_curLeaderboardGID;
		private string						m_curAchievementGID;
		
		/// <summary>
		/// Defaults to 20 results, and the inspector value replaces this default.
		/// </summary>
		[SerializeField]
		private int							m_maxScoreResults				= 20;
		/// <summary>
		/// -1 is not a valid index into any array, so it marks that no leaderboard is selected
		/// while the ID list starts empty.
		/// </summary>
		private int							m_curLeaderboardGIDIndex		= -1;
		private string[]					m_leaderboardGIDList			= new string[]{};
		/// <summary>
		/// Same -1 convention as the leaderboard index, here paired with the empty achievement ID
		/// list.
		/// </summary>
		private int							m_curAchievementGIDIndex		= -1;
		private string[]					m_achievementGIDList			= new string[]{};
		
		#endregion
	}
	
	
	public class AddressBookDemo : NPDisabledFeatureDemo
	{
		#region Fields


		private float						m_eachColumnWidth;
		/// <summary>
		/// Defaults to 150, while the column width has no initializer and starts at 0.
		/// </summary>
		private float						m_eachRowHeight								= 150f;
		private AddressBookContact[]		m_contactsInfo;
		private Texture[] 					m_contactPictures;
		/// <summary>
		/// Caps how many contacts the demo renders at 50.
		/// </summary>
		private int 						m_maxContactsToRender						= 50;
		private VoxelBusters.Utility.GUIScrollView			m_contactsScrollView;
		
		#endregion
	}
	
	public class NetworkConnectivityDemo : NPDisabledFeatureDemo
	{
		#region Fields
		
		#endregion
	}
	
	public class CloudServicesDemo : NPDisabledFeatureDemo
	{
		
		#region Fields
		
		
		
		#endregion
	}
	
	
	public class TwitterDemo : NPDisabledFeatureDemo
	{
		#region Fields
		
		
		/// <summary>
		/// These three share fields are serialized, so values set in the inspector replace the
		/// defaults written here.
		/// </summary>
		[SerializeField]
		private Texture2D			m_shareImage;
		[SerializeField]
		private string				m_shareMessage				= "this is what I wanted to share";
		[SerializeField]
		private string				m_shareURL					= "http://www.voxelbusters.com";
		
		#endregion
	}
}
