/*
 * Declares shared enumerations with no behaviour of their own: a water quality level, the play
 * direction, disable and enable conditions and triggers for animation or tween playback, and
 * impression error codes and status-bar options for the advertising namespace.
 */
using UnityEngine;
public enum WaterQuality { High = 2, Medium = 1, Low = 0 };
namespace AnimationOrTween
{
		public enum Direction 
		{
			Reverse = -1,
			Toggle = 0,
			Forward = 1,
		}
	 /// <summary>
	 /// The signs match Direction, so -1 ties to Reverse and 1 to Forward.
	 /// </summary>
	 public enum DisableCondition 
		{
			DisableAfterReverse = -1,
			DoNotDisable = 0,
			DisableAfterForward = 1,
		}
		public enum EnableCondition 
		{
			DoNothing = 0,
			EnableThenPlay = 1,
		}
		public enum Trigger 
		{
			OnClick,
			OnHover,
			OnPress,
			OnHoverTrue,
			OnHoverFalse,
			OnPressTrue,
			OnPressFalse,
			OnActivate,
			OnActivateTrue,
			OnActivateFalse,
			OnDoubleClick,
			OnSelect,
			OnSelectTrue,
			OnSelectFalse,
		}
	}
namespace ChartboostSDK{
		public enum CBImpressionError {
			Internal,
			InternetUnavailable ,
			TooManyConnections ,
			WrongOrientation ,
			FirstSessionInterstitialsDisabled ,
			NetworkFailure ,
			NoAdFound ,
			/// <summary>
			/// Pinned to 8, so the implicit members before it run 0 to 6 and leave 7 unused, and
			/// the members after it continue from 9.
			/// </summary>
			ImpressionAlreadyVisible = 8,
			NoHostActivity ,
			UserCancellation ,
			InvalidLocation ,
			VideoUnAvailable ,
			VideoIdMissing ,
			ErrorPlayingVideo ,
			InvalidResponse ,
			AssetsDownloadFailure ,
			ErrorCreatingView ,
			ErrorDisplayingView

		}
		
		public enum CBStatusBarBehavior {
			Ignore,
			RespectButtons,
			Respect
		}		
}
