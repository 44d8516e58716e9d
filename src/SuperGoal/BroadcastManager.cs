/*
 * Requests marquee messages over the WebSocket worker and converts the replies for the display
 * manager. A MarqueeUpdatedNotification starts each round: an instant update fetches one message
 * by its ID, and a permanent update fetches the whole list again. The matching Handle method then
 * maps each server scope onto a BroadcastType before handing the data over.
 * IsMarqueeMessagesLoaded reports whether a permanent-list reply has been handled since
 * InitializeDataStatus cleared it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// Turns server marquee messages into BroadcastData for DRAROVOBroadcastManager; instant
    /// messages come one at a time, permanent ones as a full list.
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class BroadcastManager : MgrSingleton<BroadcastManager>
    {
	    /// <summary>
	    /// Set by every exit of HandleMarquees, including null or empty replies; instant messages
	    /// never touch it.
	    /// </summary>
	    private bool isMarqueeMessageLoaded;

	    public bool IsMarqueeMessagesLoaded
	    {
		    get { return isMarqueeMessageLoaded; }
	    }

	    public void InitializeDataStatus()
	    {
		    isMarqueeMessageLoaded = false;
	    }
	    
	    public void RequestForInstantMarquees(long msgId)
	    {
		    GetInstantMarqueeRequst request = new GetInstantMarqueeRequst()
		    {
			    Duration = BroadcastDuration.Instant,
			    Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
			    MessageID = msgId
		    };
		    MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
	    }

	    public void HandleInstantMarquee(BroadcastMessage msg)
	    {
		    // A null message is dropped and the display data stays as it was.
		    if (msg == null)
		    {
			    return;
		    }
		    // Instant data carries no BroadcastTime, unlike the list entries built in
		    // HandleMarquees.
		    BroadcastData data = new BroadcastData()
		    {
			    BroadcastId = msg.ID,
			    ScopeId = msg.ScopeID,
			    BroadcastText = msg.Text,
			    LoopTimes = msg.LoopTimes
		    };
		    // Five scopes map to the type of the same name; any other scope becomes
		    // BroadcastType.None instead of failing.
		    switch (msg.Scope)
		    {
			    case BroadcastScope.Global:
				    data.BroadcastType = BroadcastType.Global;
				    break;
			    case BroadcastScope.Match:
				    data.BroadcastType = BroadcastType.Match;
				    break;
			    case BroadcastScope.Tournament:
				    data.BroadcastType = BroadcastType.Tournament;
				    break;
			    case BroadcastScope.FortuneBag:
				    data.BroadcastType = BroadcastType.FortuneBag;
				    break;
			    case BroadcastScope.Club:
					data.BroadcastType = BroadcastType.Club;
					break;
			    default:
				    data.BroadcastType = BroadcastType.None;
				    break;
		    }
		    MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateServerBroadcastData(data);
	    }

	    public void RequestForMarquees()
	    {
		    GetMarqueesRequest request = new GetMarqueesRequest()
		    {
			    Duration = BroadcastDuration.Permanent,
			    Language = MgrSingleton<LanguageController>.instance.GetLanguageType(),
		    };
		    MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request, "authorization");
	    }

	    public void HandleMarquees(PushBroadcastMessage msg)
	    {
		    // Null and empty replies still set the loaded flag, so IsMarqueeMessagesLoaded turns
		    // true on every reply. The display list is not updated in that case.
		    if (msg == null)
		    {
			    isMarqueeMessageLoaded = true;
			    return;
		    }
		    if(msg.Messages == null || msg.Messages.Count <= 0)
		    {
			    isMarqueeMessageLoaded = true;
			    return;
		    }
		    var list = msg.Messages;
		    var num = msg.Messages.Count;
		    
		    var tlist = new List<BroadcastData>();
		    for (int i = 0; i < num; i++)
			{
			    //广播消息的时间做排序用
			    BroadcastData data = new BroadcastData()
			    {
				    BroadcastId = list[i].ID,
				    ScopeId = list[i].ScopeID,
				    BroadcastText = list[i].Text,
				    BroadcastTime = list[i].Time,
				    LoopTimes = list[i].LoopTimes
			    };
			    // Uses the same scope mapping as HandleInstantMarquee.
			    switch (list[i].Scope)
			    {
				    case BroadcastScope.Global:
					    data.BroadcastType = BroadcastType.Global;
					    break;
				    case BroadcastScope.Match:
					    data.BroadcastType = BroadcastType.Match;
					    break;
				    case BroadcastScope.Tournament:
					    data.BroadcastType = BroadcastType.Tournament;
					    break;
				    case BroadcastScope.FortuneBag:
					    data.BroadcastType = BroadcastType.FortuneBag;
					    break;
				    case BroadcastScope.Club:
						data.BroadcastType = BroadcastType.Club;
						break;
				    default:
					    data.BroadcastType = BroadcastType.None;
					    break;
			    }
			    tlist.Add(data);
			}
		    
		    //需要排序 （倒序）
		    tlist.Sort((a,b) => b.BroadcastTime.CompareTo(a.BroadcastTime));
		    // The whole list is sorted with the largest BroadcastTime first and handed over in one
		    // call: times 10, 30, 20 arrive as 30, 20, 10.
		    MgrSingleton<DRAROVOBroadcastManager>.instance.UpdateBroadcastDataList(tlist);
		    isMarqueeMessageLoaded = true;
	    }

	    public void HandleMarqueeUpdated(string opcode, byte[] buf)
	    {
		    MarqueeUpdatedNotification notification = ProtobufConvert.DeserializeObjectByte<MarqueeUpdatedNotification>(buf);
		    UpdateMarqueeMessages(notification);
	    }
	    
	    private void UpdateMarqueeMessages(MarqueeUpdatedNotification notification)
	    {
		    BroadcastDuration duration = notification.Duration;
		    
		    // Any duration other than Instant or Permanent throws, and the exception text includes
		    // the notification.
		    switch (duration)
		    {
			    case BroadcastDuration.Instant:
				    RequestForInstantMarquees(notification.MessageID);
				    break;
			    case BroadcastDuration.Permanent:
				    RequestForMarquees();
				    break;
			    default:
				    throw new Exception(string.Format("走马灯消息错误: {0}", notification));
		    }
	    }
    }
}
