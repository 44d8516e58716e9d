/*
 * Hosts the chat popup, which switches between a channel list and a single-channel view and hands
 * list content to two scroll-view controllers. onInit looks up the named nodes and adds the
 * controllers as components. setMode and refreshChannels use those fields directly, so they rely
 * on that lookup having found every node.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DRAROVO.GoalOn.Frontend.Protocol;
using DG.Tweening;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class ChatPanel : BasePage
    {
    	#region defines
    	private const string _CHANNELS = "Channels";
    	private const string _SINGLECHANNEL = "SingleChannel";
    	private const string _CH_SCROLLVIEW = "ChSV";
    	private const string _CH_CONTENT = "ChContent";
    	private const string _MSG_SCROLLVIEW = "MsgSV";
    	private const string _OTHERMSG = "OtherMsg";
    	private const string _MYMSG = "MyMsg";
    	private const string _ONEXIT = "onExit";
    	
    	#endregion
    	#region members    	
		private GameObject	_objChannels;
		private GameObject	_objSingleChannel;
    	
    	private ChatChannelSVController _chSVController;
    	private ChatMsgSVController _msgSVController;
    	#endregion
    
        #region lifecycle
    	public override void onInit()
    	{
    		if(!_initControlls()) return;    		
    	}
    	#endregion
    	#region init methods
    	/// <summary>
    	/// Stops at the first missing node and returns false, which leaves that field and every
    	/// later one unassigned. Each controller is added to its scroll-view object and then
    	/// initialized with that same object.
    	/// </summary>
    	private bool _initControlls()
    	{
    		_objChannels = getVarNode(_CHANNELS);
    		if(null == _objChannels) return false;    	
    		_objSingleChannel = getVarNode(_SINGLECHANNEL);
    		if(null == _objSingleChannel) return false;
    		
    		var obj = getVarNode(_CH_SCROLLVIEW);
    		if(null == obj) return false;
    		_chSVController = obj.AddComponent<ChatChannelSVController>();
    		_chSVController.initControlls(obj);
    		
    		obj = getVarNode(_MSG_SCROLLVIEW);
    		if(null == obj) return false;
    		_msgSVController = obj.AddComponent<ChatMsgSVController>();
    		_msgSVController.initControlls(obj);
    		
    		return true;
    	}
    	#endregion
    	#region event handler
    	public override void onFunction(string name)
		{
            if(name.Equals(_ONEXIT))
			{
			    MgrSingleton<PageManager>.instance.popPage(mPageName);
			}
		}
    	#endregion
    	#region logic methods
    	/// <summary>
    	/// Exactly one of the two views is active: true shows the channel list, false shows the
    	/// single channel.
    	/// </summary>
    	public void setMode(bool isChannelList)
    	{
    	   _objChannels.SetActive(isChannelList);
    	   _objSingleChannel.SetActive(!isChannelList);
    	}
    	
    	/// <summary>
    	/// Clears the channel data, pushes it again and then redraws the list, in that order.
    	/// </summary>
    	public void refreshChannels()
    	{
    	   _chSVController.clearData();
    	   _chSVController.pushData();
    	   _chSVController.refresh();
    	}
    	#endregion
    }

}
