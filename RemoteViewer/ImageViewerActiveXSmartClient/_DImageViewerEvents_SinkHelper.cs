using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace VideoOS.RemoteViewer.ImageViewerActiveXSmartClient
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM reaches this object
	/// only through _DImageViewerEvents, the event interface the viewer calls back on.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DImageViewerEvents_SinkHelper : _DImageViewerEvents
	{
		/// <summary>
		/// One public delegate field per viewer event. A null field means no handler is registered,
		/// and the matching callback then does nothing and returns normally instead of throwing
		/// back into the component.
		/// </summary>
		public _DImageViewerEvents_onExportProgressEventHandler m_onExportProgressDelegate = null;
		public _DImageViewerEvents_onSetPresetResponseReceivedEventHandler m_onSetPresetResponseReceivedDelegate = null;
		public _DImageViewerEvents_onPresetListReceivedEventHandler m_onPresetListReceivedDelegate = null;
		public _DImageViewerEvents_onLiveInformationStatePackageChangedEventHandler m_onLiveInformationStatePackageChangedDelegate = null;
		public _DImageViewerEvents_onRightClickEventHandler m_onRightClickDelegate = null;
		public _DImageViewerEvents_onLiveImageDisplayedEventHandler m_onLiveImageDisplayedDelegate = null;
		public _DImageViewerEvents_onGridMaskChangedEventHandler m_onGridMaskChangedDelegate = null;
		public _DImageViewerEvents_onRecordedImageDisplayedEventHandler m_onRecordedImageDisplayedDelegate = null;
		public _DImageViewerEvents_onMiddleButtonClickEventHandler m_onMiddleButtonClickDelegate = null;
		public _DImageViewerEvents_onScrollWheelEventHandler m_onScrollWheelDelegate = null;
		public _DImageViewerEvents_onMouseControlledPtzRectangleEventHandler m_onMouseControlledPtzRectangleDelegate = null;
		public _DImageViewerEvents_onMouseControlledPtzCenterEventHandler m_onMouseControlledPtzCenterDelegate = null;
		public _DImageViewerEvents_onAviInfoReceivedEventHandler m_onAviInfoReceivedDelegate = null;
		public _DImageViewerEvents_onAlarmsReceivedEventHandler m_onAlarmsReceivedDelegate = null;
		public _DImageViewerEvents_onExportCompletedEventHandler m_onExportCompletedDelegate = null;
		public _DImageViewerEvents_onConnectionLostEventHandler m_onConnectionLostDelegate = null;
		public _DImageViewerEvents_onConnectResponseReceivedEventHandler m_onConnectResponseReceivedDelegate = null;
		public _DImageViewerEvents_onImageReceivedEventHandler m_onImageReceivedDelegate = null;
		public _DImageViewerEvents_onDoubleClickEventHandler m_onDoubleClickDelegate = null;
		public _DImageViewerEvents_onClickEventHandler m_onClickDelegate = null;
		/// <summary>
		/// Holds the cookie identifying this sink's event connection; it starts at 0 and is never
		/// set in this class, so whoever connects the sink is expected to store it here for a later
		/// disconnect.
		/// </summary>
		public int m_dwCookie = 0;
		public void onExportProgress(short a)
		{
			// The field is read twice, once for the null test and once for the call, so clearing
			// it from another thread in between could raise a NullReferenceException.
			if (m_onExportProgressDelegate != null){
				m_onExportProgressDelegate(a);
				return;
			}
		}
		/// <summary>
		/// The callbacks below follow the same pattern as onExportProgress: call the registered
		/// delegate if there is one, otherwise return.
		/// </summary>
		public void onSetPresetResponseReceived(short a)
		{
			if (m_onSetPresetResponseReceivedDelegate != null){
				m_onSetPresetResponseReceivedDelegate(a);
				return;
			}
		}
		public void onPresetListReceived(short a,string b)
		{
			if (m_onPresetListReceivedDelegate != null){
				m_onPresetListReceivedDelegate(a,b);
				return;
			}
		}
		public void onLiveInformationStatePackageChanged(string a)
		{
			if (m_onLiveInformationStatePackageChangedDelegate != null){
				m_onLiveInformationStatePackageChangedDelegate(a);
				return;
			}
		}
		public void onRightClick()
		{
			if (m_onRightClickDelegate != null){
				m_onRightClickDelegate();
				return;
			}
		}
		public void onLiveImageDisplayed(string a)
		{
			if (m_onLiveImageDisplayedDelegate != null){
				m_onLiveImageDisplayedDelegate(a);
				return;
			}
		}
		public void onGridMaskChanged()
		{
			if (m_onGridMaskChangedDelegate != null){
				m_onGridMaskChangedDelegate();
				return;
			}
		}
		public void onRecordedImageDisplayed(string a,string b,string c)
		{
			if (m_onRecordedImageDisplayedDelegate != null){
				m_onRecordedImageDisplayedDelegate(a,b,c);
				return;
			}
		}
		/// <summary>
		/// Each callback copies its arguments unchanged to the registered delegate, in the same
		/// order and with the same short or string types; nothing is converted, checked or
		/// range-limited here.
		/// </summary>
		public void onMiddleButtonClick(short a,short b,short c,short d,short e,short f,short g)
		{
			if (m_onMiddleButtonClickDelegate != null){
				m_onMiddleButtonClickDelegate(a,b,c,d,e,f,g);
				return;
			}
		}
		public void onScrollWheel(short a,short b,short c,short d,short e,short f,short g,short h)
		{
			if (m_onScrollWheelDelegate != null){
				m_onScrollWheelDelegate(a,b,c,d,e,f,g,h);
				return;
			}
		}
		public void onMouseControlledPtzRectangle(short a,short b,short c,short d,short e,short f)
		{
			if (m_onMouseControlledPtzRectangleDelegate != null){
				m_onMouseControlledPtzRectangleDelegate(a,b,c,d,e,f);
				return;
			}
		}
		public void onMouseControlledPtzCenter(short a,short b,short c,short d,short e)
		{
			if (m_onMouseControlledPtzCenterDelegate != null){
				m_onMouseControlledPtzCenterDelegate(a,b,c,d,e);
				return;
			}
		}
		public void onAviInfoReceived(short a,short b,short c,short d)
		{
			if (m_onAviInfoReceivedDelegate != null){
				m_onAviInfoReceivedDelegate(a,b,c,d);
				return;
			}
		}
		public void onAlarmsReceived(string a)
		{
			if (m_onAlarmsReceivedDelegate != null){
				m_onAlarmsReceivedDelegate(a);
				return;
			}
		}
		public void onExportCompleted(short a)
		{
			if (m_onExportCompletedDelegate != null){
				m_onExportCompletedDelegate(a);
				return;
			}
		}
		public void onConnectionLost()
		{
			if (m_onConnectionLostDelegate != null){
				m_onConnectionLostDelegate();
				return;
			}
		}
		public void onConnectResponseReceived(short a)
		{
			if (m_onConnectResponseReceivedDelegate != null){
				m_onConnectResponseReceivedDelegate(a);
				return;
			}
		}
		public void onImageReceived(string a)
		{
			if (m_onImageReceivedDelegate != null){
				m_onImageReceivedDelegate(a);
				return;
			}
		}
		public void onDoubleClick()
		{
			if (m_onDoubleClickDelegate != null){
				m_onDoubleClickDelegate();
				return;
			}
		}
		public void onClick()
		{
			if (m_onClickDelegate != null){
				m_onClickDelegate();
				return;
			}
		}
		/// <summary>
		/// The constructor is internal, so only code in this assembly can create a sink; all
		/// delegate fields start out null.
		/// </summary>
		internal _DImageViewerEvents_SinkHelper()
		{
		}
	}
}
