namespace VideoOS.RemoteViewer.ImageViewerActiveXSmartClient
{
	/// <summary>
	/// The event interface the ImageViewer control calls back on, one method per viewer event.
	/// </summary>
	public interface _DImageViewerEvents
	{
		/// <summary>
		/// Each method has a matching delegate below with the same parameters in the same order, so
		/// a change to one signature needs the same change to the other.
		/// </summary>
		void onExportProgress(short a);
		void onSetPresetResponseReceived(short a);
		void onPresetListReceived(short a,string b);
		void onLiveInformationStatePackageChanged(string a);
		void onRightClick();
		void onLiveImageDisplayed(string a);
		void onGridMaskChanged();
		void onRecordedImageDisplayed(string a,string b,string c);
		/// <summary>
		/// The mouse, wheel and PTZ events pass every value as a short, so each value is limited to
		/// -32768 to 32767.
		/// </summary>
		void onMiddleButtonClick(short a,short b,short c,short d,short e,short f,short g);
		void onScrollWheel(short a,short b,short c,short d,short e,short f,short g,short h);
		void onMouseControlledPtzRectangle(short a,short b,short c,short d,short e,short f);
		void onMouseControlledPtzCenter(short a,short b,short c,short d,short e);
		void onAviInfoReceived(short a,short b,short c,short d);
		void onAlarmsReceived(string a);
		void onExportCompleted(short a);
		void onConnectionLost();
		void onConnectResponseReceived(short a);
		void onImageReceived(string a);
		void onDoubleClick();
		void onClick();
	}

	/// <summary>
	/// One handler type per viewer event, with the parameters of its callback.
	/// </summary>
	public delegate void _DImageViewerEvents_onExportProgressEventHandler(short a);
	public delegate void _DImageViewerEvents_onSetPresetResponseReceivedEventHandler(short a);
	public delegate void _DImageViewerEvents_onPresetListReceivedEventHandler(short a,string b);
	public delegate void _DImageViewerEvents_onLiveInformationStatePackageChangedEventHandler(string a);
	public delegate void _DImageViewerEvents_onRightClickEventHandler();
	public delegate void _DImageViewerEvents_onLiveImageDisplayedEventHandler(string a);
	public delegate void _DImageViewerEvents_onGridMaskChangedEventHandler();
	public delegate void _DImageViewerEvents_onRecordedImageDisplayedEventHandler(string a,string b,string c);
	public delegate void _DImageViewerEvents_onMiddleButtonClickEventHandler(short a,short b,short c,short d,short e,short f,short g);
	public delegate void _DImageViewerEvents_onScrollWheelEventHandler(short a,short b,short c,short d,short e,short f,short g,short h);
	public delegate void _DImageViewerEvents_onMouseControlledPtzRectangleEventHandler(short a,short b,short c,short d,short e,short f);
	public delegate void _DImageViewerEvents_onMouseControlledPtzCenterEventHandler(short a,short b,short c,short d,short e);
	public delegate void _DImageViewerEvents_onAviInfoReceivedEventHandler(short a,short b,short c,short d);
	public delegate void _DImageViewerEvents_onAlarmsReceivedEventHandler(string a);
	public delegate void _DImageViewerEvents_onExportCompletedEventHandler(short a);
	public delegate void _DImageViewerEvents_onConnectionLostEventHandler();
	public delegate void _DImageViewerEvents_onConnectResponseReceivedEventHandler(short a);
	public delegate void _DImageViewerEvents_onImageReceivedEventHandler(string a);
	public delegate void _DImageViewerEvents_onDoubleClickEventHandler();
	public delegate void _DImageViewerEvents_onClickEventHandler();
}
