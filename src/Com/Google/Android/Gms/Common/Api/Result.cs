/*
 * Declares the Result contract, whose getStatus reports a Status, and a callback whose onResult
 * receives a Result of a given subtype.
 */
namespace Com.Google.Android.Gms.Common.Api {
  public interface Result {
    global::Com.Google.Android.Gms.Common.Api.Status getStatus();
  }

  public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result {
    void onResult(R result);
  }
}
