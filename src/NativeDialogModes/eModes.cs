using UnityEngine;

namespace NativeDialogModes
{
	// Different modes for the share dialog
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE = 0,
		FAST_APP_SWITCH_SHARE_DIALOG = 1
	}
}
