/*
 * Shared types for a Unity networking service layer. They cover a transaction record with an id,
 * payload, request, status and two timing ints, plus enums naming services, protocols, transaction
 * states and sending modes. Delegates give the callback shapes for responses, errors, time-outs,
 * typed HTTP results and progress.
 */
using UnityEngine;

namespace Ucss
{
	/// <summary>
	/// Because this is a struct, assigning it copies every field. Changing status on a copy leaves
	/// the stored instance unchanged.
	/// </summary>
	public struct Transaction
	{
		public string id;

		public object data;

		public object request;

		public transactionStatus status;

		public int timeStart;

		public int timeOut;
	}

	public enum UCSSservices
	{
		APIServer,
		InitServer,
		DataServer,
		MainServer
	}

	public enum UCSSprotocols
	{
		ws,
		amf,
		socketio,
		sockjs,
		rest
	}

	/// <summary>
	/// Named states a Transaction's status field can hold.
	/// </summary>
	public enum transactionStatus
	{
		added,
		sending,
		timeOut,
		needResend,
		completed
	}
	public enum transactionsMode
	{
		flexible,
		successively,
		successivelyWithCheck
	}

	/// <summary>
	/// Each callback carries the transaction id, so one handler can tell concurrent requests apart.
	/// </summary>
	public delegate void EventHandlerResponse (object data, string transactionId);
	
	public delegate void EventHandlerServiceInited ();
	public delegate void EventHandlerServiceTimeOut (string transactionId);
	public delegate void EventHandlerServiceError (string error, string transactionId);
	public delegate void EventHandlerServiceTimeOutDetail (HTTPRequest request);
	public delegate void EventHandlerServiceErrorDetail (string error, HTTPRequest request);
	public delegate void EventHandlerHTTPString (string text, string transactionId);
	public delegate void EventHandlerHTTPTexture (Texture2D texture, string transactionId);
	public delegate void EventHandlerHTTPBytes (byte[] bytes, string transactionId);
	public delegate void EventHandlerHTTPWWW (WWW www, string transactionId);
	public delegate void EventHandlerAudioClip (AudioClip audioClip, string transactionId);
	/// <summary>
	/// Progress is passed as a float.
	/// </summary>
	public delegate void EventHandlerDownloadProgress (float progress);
	public delegate void EventHandlerUploadProgress (float progress);

}
