/*
 * Wraps HttpWebRequest in callback-driven GET, form POST and credentialed login calls that report
 * their outcome through events instead of blocking. Each Begin method builds the request, starts
 * the async operation and registers a one-shot thread pool wait on its wait handle as a watchdog.
 * If that wait times out, OnRequestTimeout aborts and clears the request and raises
 * OperationTimeout. Completion callbacks hand the response stream or cookies to RequestCompleted,
 * clear request and response in finally, and raise RequestError only while request is still set.
 * Request, response and state sit in instance fields, so starting a second request on one instance
 * before the first ends overwrites them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Threading;
using System.Web;

/// <summary>
/// Handlers are read when a callback or the watchdog fires, not when a Begin method runs.
/// </summary>
public class AsyncHttpsWebRequest
{
	/// <summary>
	/// Handlers always receive null here, because every watchdog registration in this class passes
	/// null as its state rather than reqState.
	/// </summary>
	public delegate void OperationTimeoutEventHandler(object state);

	/// <summary>
	/// The stream is disposed as soon as the handler returns, so handlers must read or copy it
	/// before returning.
	/// </summary>
	public delegate void RequestCompletedEventHandler(Stream responseStream, object state);

	public delegate void RequestErrorEventHandler(string requestError, object state);

	private readonly string requestUrl;

	/// <summary>
	/// Holds the in-flight request; it is null when idle, after completion, or once the watchdog
	/// has run, and callbacks test for that null.
	/// </summary>
	private HttpWebRequest request;

	private HttpWebResponse response;

	/// <summary>
	/// Form body built by BeginPOSTRequest and written by OnRequestStreamReady, which then empties
	/// it.
	/// </summary>
	private string postData;

	/// <summary>
	/// Caller object from the Begin methods, passed back to RequestCompleted and RequestError
	/// handlers.
	/// </summary>
	private object requestState;

	private OperationTimeoutEventHandler operationTimeout;

	private RequestCompletedEventHandler requestCompleted;

	private RequestErrorEventHandler requestError;

	public AsyncHttpsWebRequest(string reqUrl)
	{
		requestUrl = reqUrl;
		CertificateHandling.SetupCertificateHandler();
	}

	public event OperationTimeoutEventHandler OperationTimeout
	{
		add
		{
			// Lock-free subscribe: combine with a snapshot and swap it in only if the field still
			// holds that snapshot, otherwise retry with the newer value, so concurrent subscribers
			// do not lose each other.
			OperationTimeoutEventHandler operationTimeoutEventHandler = this.operationTimeout;
			OperationTimeoutEventHandler operationTimeoutEventHandler2;
			do
			{
				operationTimeoutEventHandler2 = operationTimeoutEventHandler;
				OperationTimeoutEventHandler value2 = (OperationTimeoutEventHandler)Delegate.Combine(operationTimeoutEventHandler2, value);
				operationTimeoutEventHandler = Interlocked.CompareExchange(ref this.operationTimeout, value2, operationTimeoutEventHandler2);
			}
			while ((object)operationTimeoutEventHandler != operationTimeoutEventHandler2);
		}
		remove
		{
			OperationTimeoutEventHandler operationTimeoutEventHandler = this.operationTimeout;
			OperationTimeoutEventHandler operationTimeoutEventHandler2;
			do
			{
				operationTimeoutEventHandler2 = operationTimeoutEventHandler;
				// Removing a handler that was never added leaves the list unchanged, and the loop
				// still ends after one successful swap.
				OperationTimeoutEventHandler value2 = (OperationTimeoutEventHandler)Delegate.Remove(operationTimeoutEventHandler2, value);
				operationTimeoutEventHandler = Interlocked.CompareExchange(ref this.operationTimeout, value2, operationTimeoutEventHandler2);
			}
			while ((object)operationTimeoutEventHandler != operationTimeoutEventHandler2);
		}
	}

	public event RequestCompletedEventHandler RequestCompleted
	{
		add
		{
			RequestCompletedEventHandler requestCompletedEventHandler = this.requestCompleted;
			RequestCompletedEventHandler requestCompletedEventHandler2;
			do
			{
				requestCompletedEventHandler2 = requestCompletedEventHandler;
				RequestCompletedEventHandler value2 = (RequestCompletedEventHandler)Delegate.Combine(requestCompletedEventHandler2, value);
				requestCompletedEventHandler = Interlocked.CompareExchange(ref this.requestCompleted, value2, requestCompletedEventHandler2);
			}
			while ((object)requestCompletedEventHandler != requestCompletedEventHandler2);
		}
		remove
		{
			RequestCompletedEventHandler requestCompletedEventHandler = this.requestCompleted;
			RequestCompletedEventHandler requestCompletedEventHandler2;
			do
			{
				requestCompletedEventHandler2 = requestCompletedEventHandler;
				RequestCompletedEventHandler value2 = (RequestCompletedEventHandler)Delegate.Remove(requestCompletedEventHandler2, value);
				requestCompletedEventHandler = Interlocked.CompareExchange(ref this.requestCompleted, value2, requestCompletedEventHandler2);
			}
			while ((object)requestCompletedEventHandler != requestCompletedEventHandler2);
		}
	}

	public event RequestErrorEventHandler RequestError
	{
		add
		{
			RequestErrorEventHandler requestErrorEventHandler = this.requestError;
			RequestErrorEventHandler requestErrorEventHandler2;
			do
			{
				requestErrorEventHandler2 = requestErrorEventHandler;
				RequestErrorEventHandler value2 = (RequestErrorEventHandler)Delegate.Combine(requestErrorEventHandler2, value);
				requestErrorEventHandler = Interlocked.CompareExchange(ref this.requestError, value2, requestErrorEventHandler2);
			}
			while ((object)requestErrorEventHandler != requestErrorEventHandler2);
		}
		remove
		{
			RequestErrorEventHandler requestErrorEventHandler = this.requestError;
			RequestErrorEventHandler requestErrorEventHandler2;
			do
			{
				requestErrorEventHandler2 = requestErrorEventHandler;
				RequestErrorEventHandler value2 = (RequestErrorEventHandler)Delegate.Remove(requestErrorEventHandler2, value);
				requestErrorEventHandler = Interlocked.CompareExchange(ref this.requestError, value2, requestErrorEventHandler2);
			}
			while ((object)requestErrorEventHandler != requestErrorEventHandler2);
		}
	}

	private void OnRequestTimeout(object state, bool timedOut)
	{
		// timedOut is false when the operation signalled its wait handle before the deadline, so
		// there is nothing to abort.
		if (!timedOut)
		{
			return;
		}
		// Fields are cleared before Abort so the completion callback, which Abort triggers, finds
		// request null and stays silent instead of also raising RequestError.
		HttpWebRequest pendingRequest = request;
		request = null;
		response = null;
		if (pendingRequest != null)
		{
			try
			{
				// Abort failures are swallowed so OperationTimeout is still raised.
				pendingRequest.Abort();
			}
			catch (Exception)
			{
			}
		}
		operationTimeout?.Invoke(state);
	}

	private void OnResponseReceived(IAsyncResult result)
	{
		try
		{
			AsyncHttpsWebRequest asyncHttpsWebRequest = this;
			// A non-success HTTP status or a network failure throws here and ends up as the
			// message passed to RequestError.
			HttpWebResponse httpWebResponse = (HttpWebResponse)request.EndGetResponse(result);
			asyncHttpsWebRequest.response = httpWebResponse;
			try
			{
				Stream stream = response.GetResponseStream();
				try
				{
					RequestCompletedEventHandler obj = requestCompleted;
					Stream responseStream = stream;
					obj?.Invoke(responseStream, requestState);
				}
				finally
				{
					if (stream != null)
					{
						((IDisposable)stream).Dispose();
					}
				}
			}
			finally
			{
				// The response is disposed after its stream, even when a RequestCompleted handler
				// throws; such a throw is then reported through RequestError.
				if (httpWebResponse != null)
				{
					((IDisposable)httpWebResponse).Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			RequestErrorEventHandler obj2 = requestError;
			string errorMessage = ex.Message;
			// A cleared request means the watchdog has already raised OperationTimeout.
			if (request != null)
			{
				obj2?.Invoke(errorMessage, requestState);
			}
		}
		finally
		{
			// Runs after the error check above, so that check still sees the request as it was.
			response = null;
			request = null;
		}
	}

	private void OnRequestStreamReady(IAsyncResult result)
	{
		// AsyncState carries the boxed secondsTimeout from BeginPOSTRequest; 30 is used if it is
		// missing or negative. For example, secondsTimeout 15 gives a response watchdog of 15000
		// ms.
		int num = 30;
		if (result.AsyncState is int)
		{
			num = (int)result.AsyncState;
			if (num < 0)
			{
				num = 30;
			}
		}
		// Stays empty only if the body was written; any exception message switches to the error
		// path below.
		string text = string.Empty;
		try
		{
			// If the watchdog already cleared request, this line throws and the message lands in
			// text.
			Stream obj = request.EndGetRequestStream(result);
			StreamWriter streamWriter = new StreamWriter(obj);
			try
			{
				streamWriter.Write(postData);
				// The body is emptied once written.
				postData = string.Empty;
			}
			finally
			{
				((IDisposable)streamWriter).Dispose();
			}
		}
		catch (Exception ex)
		{
			text = ex.Message;
		}
		if (string.IsNullOrEmpty(text))
		{
			// The second phase gets its own watchdog of num seconds, with no extra 10-second
			// margin added.
			IAsyncResult asyncResult = request.BeginGetResponse(OnResponseReceived, null);
			ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, OnRequestTimeout, null, num * 1000, executeOnlyOnce: true);
			return;
		}
		// A cleared request means the watchdog has already raised OperationTimeout.
		if (request == null)
		{
			return;
		}
		try
		{
			// The request is aborted and cleared before RequestError is raised, so handlers see an
			// idle instance.
			request.Abort();
		}
		catch (Exception)
		{
		}
		finally
		{
			response = null;
			request = null;
		}
		requestError?.Invoke(text, requestState);
	}

	public void BeginGETRequest(CookieContainer cookieJar = null, object reqState = null, int secondsTimeout = 20)
	{
		requestState = reqState;
		// Zero or negative timeouts fall back to 20 seconds.
		if (secondsTimeout <= 0)
		{
			secondsTimeout = 20;
		}
		request = (HttpWebRequest)WebRequest.Create(requestUrl);
		// Request timeout in milliseconds, e.g. 20 seconds gives 20000.
		request.Timeout = secondsTimeout * 1000;
		request.Method = "GET";
		// The response is neither served from nor stored in a cache.
		request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
		// Without a jar the request has no cookie container, so response cookies are not
		// collected.
		if (cookieJar != null)
		{
			request.CookieContainer = cookieJar;
		}
		IAsyncResult asyncResult = request.BeginGetResponse(OnResponseReceived, null);
		// The watchdog waits 10 seconds past the request timeout, e.g. (20 + 10) * 1000 = 30000
		// ms.
		ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, OnRequestTimeout, null, (secondsTimeout + 10) * 1000, executeOnlyOnce: true);
	}

	public void BeginPOSTRequest(Dictionary<string, string> postParameters = null, CookieContainer cookieJar = null, object reqState = null, int secondsTimeout = 20)
	{
		requestState = reqState;
		if (secondsTimeout <= 0)
		{
			secondsTimeout = 20;
		}
		request = (HttpWebRequest)WebRequest.Create(requestUrl);
		request.Timeout = secondsTimeout * 1000;
		request.Method = "POST";
		if (cookieJar != null)
		{
			request.CookieContainer = cookieJar;
		}
		// Reset here so a previous call's body is never reused.
		postData = string.Empty;
		if (postParameters != null && postParameters.Count > 0)
		{
			foreach (KeyValuePair<string, string> postParameter in postParameters)
			{
				// Pairs follow dictionary enumeration order and each ends in '&', so {a: "x y"}
				// becomes "a=x+y&" with a trailing separator.
				postData = postData + HttpUtility.UrlEncode(postParameter.Key) + "=" + HttpUtility.UrlEncode(postParameter.Value) + "&";
			}
			request.ContentType = "application/x-www-form-urlencoded";
			// secondsTimeout travels as AsyncState so OnRequestStreamReady can time the response
			// phase. This watchdog covers only obtaining the request stream.
			IAsyncResult asyncResult = request.BeginGetRequestStream(OnRequestStreamReady, secondsTimeout);
			ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, OnRequestTimeout, null, (secondsTimeout + 10) * 1000, executeOnlyOnce: true);
		}
		else
		{
			// With no parameters the POST goes out with no body and no content type, straight to
			// the response phase.
			IAsyncResult asyncResult = request.BeginGetResponse(OnResponseReceived, null);
			ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, OnRequestTimeout, null, (secondsTimeout + 10) * 1000, executeOnlyOnce: true);
		}
	}
}
/// <summary>
/// Same event and watchdog pattern as AsyncHttpsWebRequest, but handlers get no state, and success
/// delivers the cookies collected from the login response.
/// </summary>
public class AsyncHttpsLoginRequest
{
	public delegate void OperationTimeoutEventHandler();

	/// <summary>
	/// The container passed is the same object LoginCookies returns at that moment.
	/// </summary>
	public delegate void RequestCompletedEventHandler(CookieContainer coockies);

	public delegate void RequestErrorEventHandler(string errorMessage);

	private readonly string requestUrl;

	private readonly NetworkCredential credentials;

	private HttpWebRequest request;

	private HttpWebResponse response;

	private OperationTimeoutEventHandler operationTimeout;

	private RequestCompletedEventHandler requestCompleted;

	private RequestErrorEventHandler requestError;

	/// <summary>
	/// Replaced on every BeginLoginRequest, so a reference taken earlier keeps the older cookies.
	/// </summary>
	private CookieContainer loginCookies = new CookieContainer();

	public CookieContainer LoginCookies => loginCookies;

	public AsyncHttpsLoginRequest(string reqUrl)
	{
		requestUrl = reqUrl;
		CertificateHandling.SetupCertificateHandler();
	}

	public AsyncHttpsLoginRequest(string reqUrl, NetworkCredential creds)
		: this(reqUrl)
	{
		// When creds is null, BeginLoginRequest uses the fallback credential it builds itself.
		credentials = creds;
	}

	public event OperationTimeoutEventHandler OperationTimeout
	{
		add
		{
			OperationTimeoutEventHandler operationTimeoutEventHandler = operationTimeout;
			OperationTimeoutEventHandler operationTimeoutEventHandler2;
			do
			{
				operationTimeoutEventHandler2 = operationTimeoutEventHandler;
				OperationTimeoutEventHandler value2 = (OperationTimeoutEventHandler)Delegate.Combine(operationTimeoutEventHandler2, value);
				operationTimeoutEventHandler = Interlocked.CompareExchange(ref operationTimeout, value2, operationTimeoutEventHandler2);
			}
			while ((object)operationTimeoutEventHandler != operationTimeoutEventHandler2);
		}
		remove
		{
			OperationTimeoutEventHandler operationTimeoutEventHandler = operationTimeout;
			OperationTimeoutEventHandler operationTimeoutEventHandler2;
			do
			{
				operationTimeoutEventHandler2 = operationTimeoutEventHandler;
				OperationTimeoutEventHandler value2 = (OperationTimeoutEventHandler)Delegate.Remove(operationTimeoutEventHandler2, value);
				operationTimeoutEventHandler = Interlocked.CompareExchange(ref operationTimeout, value2, operationTimeoutEventHandler2);
			}
			while ((object)operationTimeoutEventHandler != operationTimeoutEventHandler2);
		}
	}

	public event RequestCompletedEventHandler RequestCompleted
	{
		add
		{
			RequestCompletedEventHandler requestCompletedEventHandler = requestCompleted;
			RequestCompletedEventHandler requestCompletedEventHandler2;
			do
			{
				requestCompletedEventHandler2 = requestCompletedEventHandler;
				RequestCompletedEventHandler value2 = (RequestCompletedEventHandler)Delegate.Combine(requestCompletedEventHandler2, value);
				requestCompletedEventHandler = Interlocked.CompareExchange(ref requestCompleted, value2, requestCompletedEventHandler2);
			}
			while ((object)requestCompletedEventHandler != requestCompletedEventHandler2);
		}
		remove
		{
			RequestCompletedEventHandler requestCompletedEventHandler = requestCompleted;
			RequestCompletedEventHandler requestCompletedEventHandler2;
			do
			{
				requestCompletedEventHandler2 = requestCompletedEventHandler;
				RequestCompletedEventHandler value2 = (RequestCompletedEventHandler)Delegate.Remove(requestCompletedEventHandler2, value);
				requestCompletedEventHandler = Interlocked.CompareExchange(ref requestCompleted, value2, requestCompletedEventHandler2);
			}
			while ((object)requestCompletedEventHandler != requestCompletedEventHandler2);
		}
	}

	public event RequestErrorEventHandler RequestError
	{
		add
		{
			RequestErrorEventHandler requestErrorEventHandler = requestError;
			RequestErrorEventHandler requestErrorEventHandler2;
			do
			{
				requestErrorEventHandler2 = requestErrorEventHandler;
				RequestErrorEventHandler value2 = (RequestErrorEventHandler)Delegate.Combine(requestErrorEventHandler2, value);
				requestErrorEventHandler = Interlocked.CompareExchange(ref requestError, value2, requestErrorEventHandler2);
			}
			while ((object)requestErrorEventHandler != requestErrorEventHandler2);
		}
		remove
		{
			RequestErrorEventHandler requestErrorEventHandler = requestError;
			RequestErrorEventHandler requestErrorEventHandler2;
			do
			{
				requestErrorEventHandler2 = requestErrorEventHandler;
				RequestErrorEventHandler value2 = (RequestErrorEventHandler)Delegate.Remove(requestErrorEventHandler2, value);
				requestErrorEventHandler = Interlocked.CompareExchange(ref requestError, value2, requestErrorEventHandler2);
			}
			while ((object)requestErrorEventHandler != requestErrorEventHandler2);
		}
	}

	private void OnRequestTimeout(object state, bool timedOut)
	{
		if (timedOut)
		{
			// Fields are cleared before Abort so the completion callback sees null and does not
			// also raise RequestError.
			HttpWebRequest pendingRequest = request;
			request = null;
			response = null;
			if (pendingRequest != null)
			{
				try
				{
					pendingRequest.Abort();
				}
				catch (Exception)
				{
				}
			}
			operationTimeout?.Invoke();
		}
	}

	private void OnResponseReceived(IAsyncResult result)
	{
		try
		{
			AsyncHttpsLoginRequest asyncHttpsLoginRequest = this;
			HttpWebResponse httpWebResponse = (HttpWebResponse)request.EndGetResponse(result);
			asyncHttpsLoginRequest.response = httpWebResponse;
			try
			{
				// response.Cookies is filled because BeginLoginRequest gives the request its own
				// CookieContainer; each cookie is copied into the current LoginCookies before
				// handlers run.
				foreach (Cookie cookie in response.Cookies)
				{
					LoginCookies.Add(cookie);
				}
				requestCompleted?.Invoke(LoginCookies);
			}
			finally
			{
				// The response is disposed even when a RequestCompleted handler throws, and that
				// throw then goes to RequestError.
				if (httpWebResponse != null)
				{
					((IDisposable)httpWebResponse).Dispose();
				}
			}
		}
		catch (Exception ex)
		{
			// Only the exception message reaches handlers. The exception type and stack are
			// dropped. A cleared request means the watchdog has already raised OperationTimeout.
			if (request != null)
			{
				requestError?.Invoke(ex.Message);
			}
		}
		finally
		{
			// Runs after the null check in the catch block, so that check still sees the request
			// as it was.
			response = null;
			request = null;
		}
	}

	public void BeginLoginRequest(int secondsTimeout = 30)
	{
		// Unlike AsyncHttpsWebRequest, a non-positive timeout throws rather than defaulting.
		if (secondsTimeout <= 0)
		{
			throw new ArgumentException("Timeout value must be greater than zero");
		}
		// A fresh container per call keeps cookies from an earlier login out of this result.
		loginCookies = new CookieContainer();
		request = (HttpWebRequest)WebRequest.Create(requestUrl);
		request.Method = "GET";
		request.Credentials = credentials ?? new NetworkCredential("username", "password");
		request.KeepAlive = true;
		// The request gets its own container, separate from loginCookies; cookies reach
		// loginCookies only through the copy in OnResponseReceived.
		request.CookieContainer = new CookieContainer();
		IAsyncResult asyncResult = request.BeginGetResponse(OnResponseReceived, null);
		// The watchdog uses secondsTimeout exactly, with no margin, e.g. 30 seconds gives 30000
		// ms.
		ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, OnRequestTimeout, null, secondsTimeout * 1000, executeOnlyOnce: true);
	}
}
