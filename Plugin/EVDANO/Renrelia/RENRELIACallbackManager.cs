/*
 * Turns the string payloads the native layer sends into typed values and hands them to game code.
 * Request handlers read a handle from the front of the payload and look up the callback that
 * RENRELIACallbackHandler holds under it. They cast it to the type that request expects, read the
 * request's own fields and, in most, the shared four-field result trailer through
 * ExtractRENRELIAResult. They then usually log the outcome, call the callback and unregister the
 * handle. Event handlers instead walk the listener collections in RENRELIAEventListener. Because
 * every field comes from one string read front to back, the order of reads in each method is the
 * payload layout the native side must write.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;
using System.Text;

namespace EVDANO.Renrelia
{
    // Dispatches results from the native layer to the registered callbacks and listeners.
    public class RENRELIACallbackManager : MonoBehaviour
    {
        /// <summary>
        /// Reads the result trailer that closes nearly every request payload: a string, two ints
        /// and a string, wrapped into a RENRELIAResult. It reads through the caller's ref string,
        /// so it must be called after every request-specific field; called any earlier, it would
        /// take payload data as the result. For a payload carrying two counts the full layout is
        /// handle, first count, second count, then domain, code, detailCode, message.
        /// </summary>
        private RENRELIAResult ExtractRENRELIAResult(ref string source)
        {
            // res is passed on by ref, so each read continues where the previous one stopped;
            // reordering these four lines changes which field lands in which variable, with no
            // error raised.
            string domain = Util.StringBuilder.GetStringValue(ref source);
            int code = Util.StringBuilder.GetIntValue(ref source);
            int detailCode = Util.StringBuilder.GetIntValue(ref source);
            string message = Util.StringBuilder.GetStringValue(ref source);
            // Success is not judged here; callers that care ask IsSuccess, mostly to choose their
            // log line and, in the account handlers, to decide whether CoreImpl.Instance is
            // updated.
            return new RENRELIAResult(domain, code, detailCode, message);
        }

        #region RENRELIACore API

        // void
        public void onCompleted(string res)
        {
            // Every handler that takes a handle reads it first; it is the key under which
            // RENRELIACallbackHandler holds the callback for this request.
            int handle = Util.StringBuilder.GetIntValue(ref res);
            // The cast type is the only check that the payload belongs to this kind of request: a
            // handle mapped to a delegate or interface of any other type gives null through as.
            Action<RENRELIAResult> callback = RENRELIACallbackHandler.GetCallback(handle) as Action<RENRELIAResult>;
            // With no matching callback the method stops here: the rest of the payload is not
            // read, nothing is logged and the handle is left registered.
            if (callback != null)
            {
                // Nothing sits between the handle and the trailer in this payload.
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                // The callback receives the result whether it succeeded or failed, and nothing is
                // logged; the handle is released only once the callback has returned.
                callback(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIACore API


        #region RENRELIAAchievement API

        /// <summary>
        /// Payload: handle, achievement count, that many int ids, four int totals (total score,
        /// total count, achieved score, achieved count), then the result trailer. The list and the
        /// four totals are handed to the callback even when the result reports failure, holding
        /// whatever values the native side wrote in those positions.
        /// </summary>
        public void onAchievementsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            // A handle registered for a different request type yields null here, which leaves this
            // payload unread and the handle still registered.
            RENRELIAAchievement.RENRELIALoadAchievementsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAchievement.RENRELIALoadAchievementsCB;
            if (callback != null)
            {
                // Created before the count is read, so the callback always receives a list, empty
                // when the count is zero or negative.
                List<RENRELIAAchievement> achievements = new List<RENRELIAAchievement>();

                // A count of 3 means three id fields follow before the totals; a count of 0 or
                // below skips the loop entirely.
                int achievementCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < achievementCount; index++)
                {
                    // The int goes straight to the RENRELIAAchievement constructor; what it refers
                    // to is up to that class.
                    int achievementId = Util.StringBuilder.GetIntValue(ref res);
                    RENRELIAAchievement achievement = new RENRELIAAchievement(achievementId);
                    achievements.Add(achievement);
                }

                // The totals sit after the id list, so they are right only when the loop consumed
                // exactly achievementCount ids; one id too many or too few shifts every later
                // field, the trailer included.
                int totalScore = Util.StringBuilder.GetIntValue(ref res);
                int totalCount = Util.StringBuilder.GetIntValue(ref res);
                int achievedScore = Util.StringBuilder.GetIntValue(ref res);
                int achievedCount = Util.StringBuilder.GetIntValue(ref res);

                // Read last, after the totals, as in every handler that carries a trailer.
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                // The outcome changes only which line is logged; the callback below runs on both
                // branches.
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load achievements success");
                    // The four totals are logged in payload order, which makes a misaligned
                    // payload easy to spot in the debug output.
                    RENRELIALog.Debug(string.Format("Total score : {0}, Total count : {1}, Total achieved score : {2}, Total achieved count : {3}",
                                                                totalScore, totalCount, achievedScore, achievedCount));
                }
                else
                {
                    // {0:x} writes the code as lowercase hex: a code of 255 logs as ff, and a
                    // negative code such as -1 logs as ffffffff, its two's complement bits.
                    RENRELIALog.Debug(string.Format("Failed to load achievements. Err code : {0:x}", result.GetCode()));
                }

                // Arguments follow payload order, with the result appended last.
                callback.OnAchievementsLoad(achievements, totalScore, totalCount, achievedScore, achievedCount, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, achieved score, achieved count, then the trailer. Both ints reach
        /// OnAchievedInfoLoad on failure too, so the callback has to look at the result before
        /// using them.
        /// </summary>
        public void onAchievedInfoLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAchievement.RENRELIALoadAchievedInfoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAchievement.RENRELIALoadAchievedInfoCB;
            if (callback != null)
            {
                // Score is read before count; swapping these two reads swaps the values the
                // callback receives without any error.
                int totalAchievedScore = Util.StringBuilder.GetIntValue(ref res);
                int totalAchievedCount = Util.StringBuilder.GetIntValue(ref res);

                // Both ints must be consumed before this call, or the trailer would start inside
                // them.
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load achievement info success");
                    RENRELIALog.Debug(string.Format("Total achieved score : {0}, Total achieved count : {1}",
                                                                totalAchievedScore, totalAchievedCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load achievement info. Err code : {0:x}", result.GetCode()));
                }

                // The handle is still registered while the callback runs, since unregistering
                // comes after it.
                callback.OnAchievedInfoLoad(totalAchievedScore, totalAchievedCount, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle followed directly by the trailer; the callback receives only the result.
        /// </summary>
        public void onAchievementReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            // Different cast target from the two load handlers above, so a handle registered for a
            // load cannot satisfy this report.
            RENRELIAAchievement.RENRELIAReportAchievementCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAchievement.RENRELIAReportAchievementCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report achievement success");
                }
                else
                {
                    // Same lowercase hex formatting as every other failure log here, so one code
                    // reads the same across handlers.
                    RENRELIALog.Debug(string.Format("Failed to report achievement. Err code : {0:x}", result.GetCode()));
                }

                // Called on success and failure alike; the log above is the only place the outcome
                // is branched on.
                callback.OnAchievementReport(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAAchievement API

        #region HSPCGP API

        /// <summary>
        /// Payload: handle, one int state, trailer. The int is cast to
        /// HSPCGP.RENRELIAPromotionState with no range check, so an undefined value still reaches
        /// the callback and logs as its plain number.
        /// </summary>
        public void onPromotionCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            HSPCGP.RENRELIACheckPromotionCB callback = RENRELIACallbackHandler.GetCallback(handle) as HSPCGP.RENRELIACheckPromotionCB;
            if (callback != null)
            {
                // The single field between the handle and the trailer.
                int state = Util.StringBuilder.GetIntValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Check promotion success");
                    // Formatting an enum prints the member name for a defined value and the number
                    // otherwise; a state of 7 with no member defined for it logs as 7.
                    RENRELIALog.Debug(string.Format("State : {0}", (HSPCGP.RENRELIAPromotionState)state));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to check promotion. Err code : {0:x}", result.GetCode()));
                }

                // The same state field is cast again here; no second read of the payload happens.
                callback.OnCheckPromotion((HSPCGP.RENRELIAPromotionState)state, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; nothing about the custom data comes back, only the result.
        /// </summary>
        public void onPromotionCustomDataSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            HSPCGP.RENRELIASendCustomDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as HSPCGP.RENRELIASendCustomDataCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Send custom data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to send custom data. Err code : {0:x}", result.GetCode()));
                }

                // OnSendCustomData runs whatever the outcome, after the log line.
                callback.OnSendCustomData(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }
        
        /// <summary>
        /// Payload: handle, pair count, that many int pairs of shape type then state, trailer. The
        /// pairs are collected into a Dictionary keyed by shape type; the callback gets the raw
        /// ints, and only the debug log converts them to HSPCGP enums.
        /// </summary>
        public void onPromotionMapCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            HSPCGP.RENRELIACheckPromotionMapCB callback = RENRELIACallbackHandler.GetCallback(handle) as HSPCGP.RENRELIACheckPromotionMapCB;
            if (callback != null)
            {
                // A count of 2 means four ints follow: shape, state, shape, state; zero or below
                // yields an empty map.
                int count = Util.StringBuilder.GetIntValue(ref res);

                Dictionary<int, int> promotionMap = new Dictionary<int, int>();
                for (int i = 0; i < count; i++)
                {
                    // Shape type comes first in each pair and becomes the key; the state becomes
                    // the value.
                    int shapeType = Util.StringBuilder.GetIntValue(ref res);
                    int state = Util.StringBuilder.GetIntValue(ref res);

                    // Dictionary.Add throws ArgumentException for a key already present, so a
                    // payload that repeats a shape type ends the method here, before the result is
                    // read, before the callback runs and before the handle is unregistered.
                    promotionMap.Add(shapeType, state);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Check promotion success");
                    // A repeated key throws above, so reaching this line means the map holds count
                    // entries; for a count of 0 or below the map is empty and that raw count is
                    // what gets logged.
                    RENRELIALog.Debug(string.Format("Promotion count : {0}", count));
                    // Dictionary enumeration is not documented to follow insertion order, so these
                    // log lines need not match payload order.
                    foreach (var item in promotionMap)
                    {
                        // Both casts are unchecked; an undefined shape type or state logs as its
                        // number.
                        RENRELIALog.Debug(string.Format("Shape type : {0}, State : {1}", (HSPCGP.RENRELIAShapeType)item.Key, (HSPCGP.RENRELIAPromotionState)item.Value));
                    }
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to check promotion. Err code : {0:x}", result.GetCode()));
                }

                // The Dictionary<int, int> is passed as built; no enum conversion is applied for
                // the callback.
                callback.OnCheckPromotion(promotionMap, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion HSPCGP API

        #region RENRELIACore API

        /// <summary>
        /// Payload: handle, playable flag, login type int, member number long, ticket string,
        /// trailer. On success the session fields of CoreImpl.Instance are written first and the
        /// callback is handed to the CheckLoginState coroutine. On failure the callback runs
        /// immediately and CoreImpl keeps its earlier values.
        /// </summary>
        public void onLogin(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            // A handle registered with any other type leaves this method without touching
            // CoreImpl.
            RENRELIACore.RENRELIALoginCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIALoginCB;
            if (callback != null)
            {
                // A bool, an int, a long and a string, in that order; each read must use the type
                // the native side wrote at that position, or every following field misaligns.
                bool isPlayable = Util.StringBuilder.GetBoolValue(ref res);
                int loginType = Util.StringBuilder.GetIntValue(ref res);
                long memberNo = Util.StringBuilder.GetLongValue(ref res);
                string ticket = Util.StringBuilder.GetStringValue(ref res);

                // isPlayable is passed to the callback on both branches.
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Login success");
                    // All four session writes happen before the callback, so code inside it
                    // already sees the new login type, member number and ticket.
                    CoreImpl.Instance.IsLoggedIn = true;
                    // The int is cast to RENRELIACore.RENRELIALoginType without validation.
                    CoreImpl.Instance.LoginType = (RENRELIACore.RENRELIALoginType)loginType;
                    CoreImpl.Instance.MemberNo = memberNo;
                    CoreImpl.Instance.Ticket = ticket;
                    // StartCoroutine runs CheckLoginState at once up to its first yield, so when
                    // the core is already online the callback fires inside this call; otherwise it
                    // fires one frame later. The handle stays registered until then.
                    StartCoroutine(CheckLoginState(callback, result, isPlayable, handle));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to login. Err code : {0:x}", result.GetCode()));
                    // Failure path: no session field changes, so values from an earlier login
                    // remain in CoreImpl.
                    callback.OnLogin(result, isPlayable);
                    // Unregistered here because the failure path never starts the coroutine, which
                    // is where the success path releases the handle.
                    RENRELIACallbackHandler.UnregisterCallback(handle);
                }
            }
        }

        /// <summary>
        /// Delivers a successful login. It reads the core state once; when that state is not
        /// RENRELIA_STATE_ONLINE it waits one frame and then calls the callback whatever the state
        /// has become, because the check is an if and not a loop. All arguments are the values
        /// captured when onLogin started it.
        /// </summary>
        private IEnumerator CheckLoginState(RENRELIACore.RENRELIALoginCB callback, RENRELIAResult result, bool isPlayable, int handle)
        {
            // GetInstance().GetState() is queried only at the coroutine's first step.
            if (RENRELIACore.GetInstance().GetState() != RENRELIACore.RENRELIAState.RENRELIA_STATE_ONLINE)
            {
                // yield return null resumes the coroutine on the next frame.
                yield return null;
            }

            // Runs exactly once per coroutine, on either the starting frame or the one after it.
            callback.OnLogin(result, isPlayable);
            // Unregister callback
            RENRELIACallbackHandler.UnregisterCallback(handle);
        }

        /// <summary>
        /// Payload: handle then trailer. On success the session on CoreImpl.Instance is cleared:
        /// IsLoggedIn false, LoginType UNKNOWN, MemberNo -1, Ticket null. On failure the session is
        /// left as it was.
        /// </summary>
        public void onLogout(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIALogoutCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIALogoutCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Logout success");
                    CoreImpl.Instance.IsLoggedIn = false;
                    CoreImpl.Instance.LoginType = RENRELIACore.RENRELIALoginType.UNKNOWN;
                    // -1 is the member number stored when there is no session; onAccountReset and
                    // onAccountWithdraw store the same value.
                    CoreImpl.Instance.MemberNo = -1;
                    CoreImpl.Instance.Ticket = null;
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to logout. Err code : {0:x}", result.GetCode()));
                }

                // Runs after the clearing, so on success the callback already sees the logged-out
                // state.
                callback.OnLogout(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, ticket string, trailer. The callback type is the plain
        /// Action&lt;RENRELIAResult, string&gt;, the same one onTransferKey expects, so the cast
        /// cannot tell a handle registered for one from a handle registered for the other.
        /// </summary>
        public void onShortTermTicketLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            // Being a generic delegate, this callback has no named interface method; it is invoked
            // directly below.
            Action<RENRELIAResult, string> callback = RENRELIACallbackHandler.GetCallback(handle) as Action<RENRELIAResult, string>;
            if (callback != null)
            {
                // This ticket goes only to the callback; unlike the login ticket, it is not stored
                // on CoreImpl.
                string ticket = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load short-term ticket success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load short-term ticket. Err code : {0:x}", result.GetCode()));
                }

                // The delegate takes the result first and the string second, the reverse of the
                // payload order.
                callback(result, ticket);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, key string, trailer; the key is read before the trailer although the
        /// callback receives it second.
        /// </summary>
        public void onTransferKey(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            Action<RENRELIAResult, string> callback = RENRELIACallbackHandler.GetCallback(handle) as Action<RENRELIAResult, string>;
            if (callback != null)
            {
                // Passed to the callback on failure as well, holding whatever string the native
                // side wrote there.
                string transferKey = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Transfer key success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to transfer key. Err code : {0:x}", result.GetCode()));
                }

                // Same argument order as in onShortTermTicketLoad: result, then string.
                callback(result, transferKey);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; unlike logout, no session state changes on success.
        /// </summary>
        public void onSuspend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIASuspendCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIASuspendCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Suspend success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to suspend. Err code : {0:x}", result.GetCode()));
                }
                // Called on both branches right after the log line.
                callback.OnSuspend(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer. Success clears the session on CoreImpl exactly as onLogout
        /// does, before the callback runs.
        /// </summary>
        public void onAccountReset(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIAResetAccountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIAResetAccountCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Reset account success");
                    // These four writes and values match onLogout and onAccountWithdraw; a change
                    // to what a cleared session looks like has to be made in all three places.
                    CoreImpl.Instance.IsLoggedIn = false;
                    CoreImpl.Instance.LoginType = RENRELIACore.RENRELIALoginType.UNKNOWN;
                    CoreImpl.Instance.MemberNo = -1;
                    CoreImpl.Instance.Ticket = null;
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to reset account. Err code : {0:x}", result.GetCode()));
                }

                // The callback sees the cleared session on success and the untouched one on
                // failure.
                callback.OnAccountReset(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; success clears the CoreImpl session the same way as logout
        /// and reset.
        /// </summary>
        public void onAccountWithdraw(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIAWithdrawAccountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIAWithdrawAccountCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Withdraw account success");
                    CoreImpl.Instance.IsLoggedIn = false;
                    CoreImpl.Instance.LoginType = RENRELIACore.RENRELIALoginType.UNKNOWN;
                    CoreImpl.Instance.MemberNo = -1;
                    CoreImpl.Instance.Ticket = null;
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to withdraw account. Err code : {0:x}", result.GetCode()));
                }

                // Runs after the clearing, as in the other account handlers.
                callback.OnAccountWithdraw(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, login type int, member number long, ticket, trailer. On success login
        /// type, member number and ticket on CoreImpl are replaced while IsLoggedIn keeps its
        /// value; on failure nothing is stored.
        /// </summary>
        public void onAccountMapping(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIARequestMappingToAccountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIARequestMappingToAccountCB;
            if (callback != null)
            {
                int loginType = Util.StringBuilder.GetIntValue(ref res);
                long memberNo = Util.StringBuilder.GetLongValue(ref res);
                string ticket = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Mapping to account success");
                    // Cast without validation, as in onLogin.
                    CoreImpl.Instance.LoginType = (RENRELIACore.RENRELIALoginType)loginType;
                    CoreImpl.Instance.MemberNo = memberNo;
                    CoreImpl.Instance.Ticket = ticket;
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to map to account. Err code : {0:x}", result.GetCode()));
                }

                // Only the result is passed; when it succeeded, the new identity values were
                // already stored on CoreImpl above.
                callback.OnIdpIDMap(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, conflicting member number long, login type int, member number long,
        /// ticket, trailer. It differs from onAccountMapping only by the leading long, which the
        /// callback receives on success and failure alike and which is never stored.
        /// </summary>
        public void onAccountRemapping(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIAReMappingAndMemberNoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIAReMappingAndMemberNoCB;
            if (callback != null)
            {
                // Read first, before the login type; dropping this read would shift every
                // following field by one long.
                long conflictedMemberNo = Util.StringBuilder.GetLongValue(ref res);
                int loginType = Util.StringBuilder.GetIntValue(ref res);
                long memberNo = Util.StringBuilder.GetLongValue(ref res);
                string ticket = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Mapping to account success");
                    CoreImpl.Instance.LoginType = (RENRELIACore.RENRELIALoginType)loginType;
                    CoreImpl.Instance.MemberNo = memberNo;
                    CoreImpl.Instance.Ticket = ticket;
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to map to account. Err code : {0:x}", result.GetCode()));
                }

                // The second argument is the conflicting member number read at the start.
                callback.OnIdpIDMap(result, conflictedMemberNo);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, server time string, trailer. The string has to be exactly fourteen
        /// digits, year, month, day, hour, minute and second with no separators, to parse.
        /// </summary>
        public void onServerUtcReceive(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIARequestServerUTCCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIARequestServerUTCCB;
            if (callback != null)
            {
                string dateStr = Util.StringBuilder.GetStringValue(ref res);
                DateTime serverTime;
                // The boolean from TryParseExact is discarded; if the text does not match,
                // serverTime is DateTime.MinValue and that value is what the callback receives.
                // DateTimeStyles.None leaves Kind as Unspecified, so nothing here marks the value
                // as UTC.
                DateTime.TryParseExact(dateStr, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out serverTime);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Request server time success");
                    // Logged with the default DateTime formatting of the current culture.
                    RENRELIALog.Debug(string.Format("Server time(UTC) : {0}", serverTime));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to request server time. Err code : {0:x}", result.GetCode()));
                }

                // The time is passed first and the result second, on failure too.
                callback.OnServerUTCReceive(serverTime, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, member number long, ticket, trailer. Success replaces only MemberNo and
        /// Ticket on CoreImpl; login type and IsLoggedIn are kept.
        /// </summary>
        public void onGuestMemberNoChange(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIACore.RENRELIARequestChangeGuestMemberNoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIACore.RENRELIARequestChangeGuestMemberNoCB;
            if (callback != null)
            {
                long memberNo = Util.StringBuilder.GetLongValue(ref res);
                string ticket = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Change Guest member no success");
                    // Only written on success, so a failed change leaves the previous guest member
                    // number in place.
                    CoreImpl.Instance.MemberNo = memberNo;
                    CoreImpl.Instance.Ticket = ticket;
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to change Guest member no. Err code : {0:x}", result.GetCode()));
                }

                callback.OnChangeGuestMemberNo(result);
                // Released only after OnChangeGuestMemberNo returns.
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIACore API

        #region RENRELIACore Events

        /// <summary>
        /// Event handler; the string argument is never read. Each entry of afterLoginListenerList
        /// gets OnAfterLogin in list order, and a listener present twice is called twice. A
        /// listener that adds to or removes from this list during the call makes the foreach throw
        /// InvalidOperationException and ends the walk.
        /// </summary>
        public void onAfterLogin(string res)
        {
            foreach (RENRELIACore.RENRELIAAfterLoginListener listener in RENRELIAEventListener.afterLoginListenerList)
            {
                // Called with no arguments; listeners that need session data have to fetch it
                // themselves.
                listener.OnAfterLogin();
            }
        }

        /// <summary>
        /// Same walk as onAfterLogin over the after-logout list; the payload is ignored and an
        /// empty list means nothing happens.
        /// </summary>
        public void onAfterLogout(string res)
        {
            foreach (RENRELIACore.RENRELIAAfterLogoutListener listener in RENRELIAEventListener.afterLogoutListenerList)
            {
                listener.OnAfterLogout();
            }
        }

        /// <summary>
        /// Walks the after-reset list; no CoreImpl change is made here, that happens in
        /// onAccountReset.
        /// </summary>
        public void onAfterResetAccount(string res)
        {
            foreach (RENRELIACore.RENRELIAAfterResetAccountListener listener in RENRELIAEventListener.afterResetAccountListenerList)
            {
                listener.OnAfterResetAccount();
            }
        }

        /// <summary>
        /// Walks the after-mapping list; whatever the string holds is ignored.
        /// </summary>
        public void onAfterMappingToAccount(string res)
        {
            foreach (RENRELIACore.RENRELIAAfterMappingToAccountListener listener in RENRELIAEventListener.afterMappingToAccountListenerList)
            {
                listener.OnAfterMappingToAccount();
            }
        }

        /// <summary>
        /// Before-events walk HashSets instead of Lists, so listeners are called in no guaranteed
        /// order and each distinct listener only once. The payload is ignored.
        /// </summary>
        public void onBeforeLogin(string res)
        {
            foreach (RENRELIACore.RENRELIABeforeLoginListener listener in RENRELIAEventListener.sReceiveBeforeLoginListenerSet)
            {
                listener.OnBeforeLogin();
            }
        }

        /// <summary>
        /// Walks the before-logout set; nothing here delays or cancels the logout, listeners are
        /// only notified.
        /// </summary>
        public void onBeforeLogout(string res)
        {
            foreach (RENRELIACore.RENRELIABeforeLogoutListener listener in RENRELIAEventListener.sReceiveBeforeLogoutListenerSet)
            {
                listener.OnBeforeLogout();
            }
        }

        /// <summary>
        /// Walks the before-reset set; the string argument is unused.
        /// </summary>
        public void onBeforeResetAccount(string res)
        {
            foreach (RENRELIACore.RENRELIABeforeResetAccountListener listener in RENRELIAEventListener.sReceiveBeforeResetAccountListenerSet)
            {
                listener.OnBeforeResetAccount();
            }
        }

        /// <summary>
        /// Walks the before-mapping set; like the other before-events it carries no data to the
        /// listeners.
        /// </summary>
        public void onBeforeMappingToAccount(string res)
        {
            foreach (RENRELIACore.RENRELIABeforeMappingToAccountListener listener in RENRELIAEventListener.sReceiveBeforeMappingToAccountListenerSet)
            {
                listener.OnBeforeMappingToAccount();
            }
        }

        #endregion RENRELIACore Events

        #region RENRELIAGameMail API

        /// <summary>
        /// Payload: handle, mail count, that many int ids, remaining count int, trailer. Each id
        /// becomes a RENRELIAGameMail, and the list and remaining count go to the callback on both
        /// outcomes.
        /// </summary>
        public void onGameMailsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGameMail.RENRELIALoadGameMailsForPageCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGameMail.RENRELIALoadGameMailsForPageCB;
            if (callback != null)
            {
                List<RENRELIAGameMail> mails = new List<RENRELIAGameMail>();

                int mailCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < mailCount; index++)
                {
                    // Read as an int and handed to the RENRELIAGameMail constructor.
                    int mailId = Util.StringBuilder.GetIntValue(ref res);
                    RENRELIAGameMail mail = new RENRELIAGameMail(mailId);
                    mails.Add(mail);
                }

                // Read after the id loop; it is a separate field from mailCount, not derived from
                // it.
                int remainCount = Util.StringBuilder.GetIntValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load game mails success");
                    // Logs mails.Count, which equals mailCount when that is positive and 0
                    // otherwise.
                    RENRELIALog.Debug(string.Format("Loaded game mail count : {0}", mails.Count));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load game mails. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGameMailsLoad(mails, remainCount, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, new mail count int, trailer; the count is logged on success and passed
        /// either way.
        /// </summary>
        public void onGameMailCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGameMail.RENRELIAQueryNewGameMailCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGameMail.RENRELIAQueryNewGameMailCountCB;
            if (callback != null)
            {
                int newMailCount = Util.StringBuilder.GetIntValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query new game mail count success");
                    RENRELIALog.Debug(string.Format("New game mail count : {0}", newMailCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query new game mail count. Err code : {0:x}", result.GetCode()));
                }

                // Count first, result second.
                callback.OnGameMailCountReceive(newMailCount, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, one int for the sent mail, trailer. The RENRELIAGameMail is built
        /// before the result is read, so a failed send still passes an object built from whatever
        /// int was sent.
        /// </summary>
        public void onGameMailSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGameMail.RENRELIASendGameMailCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGameMail.RENRELIASendGameMailCB;
            if (callback != null)
            {
                int mailId = Util.StringBuilder.GetIntValue(ref res);
                // Built outside the success branch, so it is created for both outcomes.
                RENRELIAGameMail mail = new RENRELIAGameMail(mailId);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Send game mail success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to send game mail. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGameMailSend(mail, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; only the result reaches OnGameMailRemove.
        /// </summary>
        public void onGameMailRemove(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGameMail.RENRELIARemoveGameMailCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGameMail.RENRELIARemoveGameMailCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Remove game mail success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to remove game mail. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGameMailRemove(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; OnGameMailModify gets the result on both branches.
        /// </summary>
        public void onGameMailModify(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGameMail.RENRELIAModifyGameMailCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGameMail.RENRELIAModifyGameMailCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Modify game mail success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to modify game mail. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGameMailModify(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAGameMail API

        #region RENRELIAItemDelivery API

        /// <summary>
        /// Payload: handle, delivery number long, item count, then per item an id string, sequence
        /// long, quantity int, store id string and sender member number long, then an extra info
        /// string and the trailer. Five fields per item, so a count of 2 means ten fields before
        /// the extra info.
        /// </summary>
        public void onItemDeliveryRequest(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAItemDelivery.RENRELIARequestItemDeliveryCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAItemDelivery.RENRELIARequestItemDeliveryCB;
            if (callback != null)
            {
                List<RENRELIAItemDelivery.RENRELIAItemInfo> itemInfoList = new List<RENRELIAItemDelivery.RENRELIAItemInfo>();

                // The delivery number comes before the item count, not after the items.
                long deliveryNo = Util.StringBuilder.GetLongValue(ref res);

                int itemInfoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < itemInfoCount; index++)
                {
                    // These five reads mix strings, longs and an int; their types and order must
                    // match the native writer exactly.
                    string itemId = Util.StringBuilder.GetStringValue(ref res);
                    long itemSequence = Util.StringBuilder.GetLongValue(ref res);
                    int quantity = Util.StringBuilder.GetIntValue(ref res);
                    string storeId = Util.StringBuilder.GetStringValue(ref res);
                    long sentMemberNo = Util.StringBuilder.GetLongValue(ref res);

                    // Constructor arguments follow the read order.
                    RENRELIAItemDelivery.RENRELIAItemInfo itemInfo = new RENRELIAItemDelivery.RENRELIAItemInfo(itemId, itemSequence, quantity, storeId, sentMemberNo);
                    itemInfoList.Add(itemInfo);
                }

                // extraInfo sits between the item list and the trailer.
                string extraInfo = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Request item delivery success");
                    // Logs the raw count field; for a negative count this prints the negative
                    // number while the list stays empty.
                    RENRELIALog.Debug(string.Format("ItemInfos count : {0}", itemInfoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to request item delivery. Err code : {0:x}", result.GetCode()));
                }

                // Result first here, followed by the delivery number, items and extra info.
                callback.OnRequestItemDelivery(result, deliveryNo, itemInfoList, extraInfo);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAItemDelivery API

        #region RENRELIAMessage API

        /// <summary>
        /// Payload: handle, message count, that many int ids, trailer; each id becomes a
        /// RENRELIAMessage, kept in payload order.
        /// </summary>
        public void onMessageLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIALoadMessagesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIALoadMessagesCB;
            if (callback != null)
            {
                List<RENRELIAMessage> messages = new List<RENRELIAMessage>();

                int messageCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < messageCount; index++)
                {
                    int messageId = Util.StringBuilder.GetIntValue(ref res);
                    RENRELIAMessage message = new RENRELIAMessage(messageId);
                    messages.Add(message);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load message success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load message. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMessagesLoad(messages, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, new message count int, trailer; the count appears in the success log
        /// line.
        /// </summary>
        public void onNewMessageCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIAQueryNewMessageCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIAQueryNewMessageCountCB;
            if (callback != null)
            {
                int newMessageCount = Util.StringBuilder.GetIntValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug(string.Format("Load new message count success. Count : {0}", newMessageCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load new message count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnNewMessageCountReceive(newMessageCount, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, new notice count int, trailer; same layout as onNewMessageCountLoad
        /// with its own callback type.
        /// </summary>
        public void onNewNoticeCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIAQueryNewNoticeCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIAQueryNewNoticeCountCB;
            if (callback != null)
            {
                int newNoticeCount = Util.StringBuilder.GetIntValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug(string.Format("Load new notice count success. Count : {0}", newNoticeCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load new notice count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnNewNoticeCountReceive(newNoticeCount, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, one int for the sent message, trailer; the RENRELIAMessage is built
        /// before the outcome is known and is passed either way.
        /// </summary>
        public void onMessageSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIASendTextMessageCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIASendTextMessageCB;
            if (callback != null)
            {
                int messageId = Util.StringBuilder.GetIntValue(ref res);
                RENRELIAMessage message = new RENRELIAMessage(messageId);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Send text message success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to send text message. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMessageSend(message, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; nothing about the packet itself comes back.
        /// </summary>
        public void onPacketSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIASendPacketCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIASendPacketCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Send packet success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to send packet. Err code : {0:x}", result.GetCode()));
                }

                callback.OnPacketSend(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; OnPushNotificationSend receives the result only.
        /// </summary>
        public void onPushNotificationSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIASendPushNotificationCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIASendPushNotificationCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Send push notification success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to send push notification. Err code : {0:x}", result.GetCode()));
                }

                callback.OnPushNotificationSend(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the setting that was requested is not echoed back.
        /// </summary>
        public void onPushNotificationSet(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMessage.RENRELIASetPushNotificationCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMessage.RENRELIASetPushNotificationCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Set push notification success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to set push notification. Err code : {0:x}", result.GetCode()));
                }

                callback.OnPushNotificationSet(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAMessage API

        #region RENRELIAMyProfile API

        /// <summary>
        /// Payload: handle, one int handed to the RENRELIAMyProfile constructor, trailer; the
        /// profile object is passed even on failure.
        /// </summary>
        public void onMyProfileLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIALoadMyProfileCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIALoadMyProfileCB;
            if (callback != null)
            {
                // The int is read inside the constructor call, which still happens before
                // ExtractRENRELIAResult, keeping payload order.
                RENRELIAMyProfile profile = new RENRELIAMyProfile(Util.StringBuilder.GetIntValue(ref res));

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load my profile success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load my profile. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMyProfileLoad(profile, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the callback method is OnReport, a name shared with
        /// several other profile report callback types.
        /// </summary>
        public void onNicknameReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportNicknameCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportNicknameCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report nickname success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report nickname. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered through RENRELIAReportTodayWordsCB.OnReport.
        /// </summary>
        public void onTodayWordsReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportTodayWordsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportTodayWordsCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report today words success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report today words. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the callback method is OnUpload and gets the result only.
        /// </summary>
        public void onProfileImageUpload(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAUploadProfileImageCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAUploadProfileImageCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Upload profile image success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to upload profile image. Err code : {0:x}", result.GetCode()));
                }

                callback.OnUpload(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the callback method is OnDelete.
        /// </summary>
        public void onProfileImageDelete(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIADeleteProfileImageCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIADeleteProfileImageCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Delete profile image success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to delete profile image. Err code : {0:x}", result.GetCode()));
                }

                callback.OnDelete(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; no number is parsed from the payload, so the callback
        /// learns only the result, through OnReport.
        /// </summary>
        public void onCertNoLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIARequestCertificationNoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIARequestCertificationNoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Request cert no success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to request cert no. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; OnReport is called after the log line on both branches.
        /// </summary>
        public void onMyPhoneNoReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportPhoneNoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportPhoneNoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report phone no success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report phone no. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the reported value is not echoed back to the callback.
        /// </summary>
        public void onMyBirthDataReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportBirthDateCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportBirthDateCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report birthdate success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report birthdate. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, passed to RENRELIAReportGenderCB.OnReport.
        /// </summary>
        public void onMyGenderReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportGenderCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportGenderCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report gender success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report gender. Err code : {0:x}", result.GetCode()));
                }
                callback.OnReport(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, passed to RENRELIAReportIdpIDCB.OnReport.
        /// </summary>
        public void onMyIdpIdReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportIdpIDCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportIdpIDCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report IDP ID success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report IDP ID. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }
        /// <summary>
        /// Payload: handle then trailer; the game user data itself is not returned, OnReport
        /// receives the result only.
        /// </summary>
        public void onMyGameUserDataReport(string res)
        { 
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAReportGameUserDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAReportGameUserDataCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report game user data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report game user data. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReport(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; this and the confirm handlers after it all call OnConfirm
        /// with just the result.
        /// </summary>
        public void onExposeOnlineConfirm(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAConfirmToExposeOnlineCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAConfirmToExposeOnlineCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Confirm to expose online success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to confirm to expose online. Err code : {0:x}", result.GetCode()));
                }

                callback.OnConfirm(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; same layout as onExposeOnlineConfirm with its own callback
        /// type, so handles are not interchangeable between them.
        /// </summary>
        public void onExposeAgeConfirm(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAConfirmToExposeAgeCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAConfirmToExposeAgeCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Confirm to expose age success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to confirm to expose age. Err code : {0:x}", result.GetCode()));
                }

                callback.OnConfirm(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to RENRELIAConfirmToExposeGenderCB.OnConfirm.
        /// </summary>
        public void onExposeGenderConfirm(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAConfirmToExposeGenderCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAConfirmToExposeGenderCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Confirm to expose gender success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to confirm to expose gender. Err code : {0:x}", result.GetCode()));
                }

                callback.OnConfirm(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to RENRELIAConfirmToExposeIdpIDCB.OnConfirm.
        /// </summary>
        public void onExposeIdpIdConfirm(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAConfirmToExposeIdpIDCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAConfirmToExposeIdpIDCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Confirm to expose IDP ID success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to confirm to expose IDP ID. Err code : {0:x}", result.GetCode()));
                }

                callback.OnConfirm(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to RENRELIAConfirmToUseAddressbookCB.OnConfirm.
        /// </summary>
        public void onUseAddressbookConfirm(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMyProfile.RENRELIAConfirmToUseAddressbookCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMyProfile.RENRELIAConfirmToUseAddressbookCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Confirm to use addressbook success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to confirm to use addressbook. Err code : {0:x}", result.GetCode()));
                }

                callback.OnConfirm(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Accepts the call and does nothing: no handle is read, no callback is looked up and
        /// nothing is unregistered.
        /// </summary>
        public void onLoadGameCenterProfileImage(string res)
        {
            // Do nothing
        }

        #endregion RENRELIAMyProfile API

        #region RENRELIAPayment API

        /// <summary>
        /// Payload: handle then trailer; OnPurchase gets only the result, no purchase details are
        /// parsed here.
        /// </summary>
        public void onPurchase(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAPayment.RENRELIAPurchaseCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAPayment.RENRELIAPurchaseCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Purchase success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to purchase. Err code : {0:x}", result.GetCode()));
                }

                callback.OnPurchase(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, product count, that many ints each handed to the
        /// RENRELIAPaymentProductInfo constructor, trailer. The callback method is onProductInfos,
        /// with a lower-case o.
        /// </summary>
        public void onProductInfosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAPayment.RENRELIAProductInfosCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAPayment.RENRELIAProductInfosCB;
            if (callback != null)
            {
                List<RENRELIAPaymentProductInfo> productInfos = new List<RENRELIAPaymentProductInfo>();

                int productInfoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < productInfoCount; index++)
                {
                    // One int per product, read inline in the constructor call.
                    RENRELIAPaymentProductInfo productInfo = new RENRELIAPaymentProductInfo(Util.StringBuilder.GetIntValue(ref res));
                    productInfos.Add(productInfo);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Request product infos success");
                    RENRELIALog.Debug(string.Format("Product infos count : {0}", productInfoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to request product infos. Err code : {0:x}", result.GetCode()));
                }

                // The list and the result go to the callback on both branches.
                callback.onProductInfos(productInfos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, product count, then seven strings per product in this order:
        /// identifier, price locale, price, localized description, localized title, currency code,
        /// currency ISO code. There is no result trailer, so the callback receives the list alone
        /// and nothing is logged as success or failure.
        /// </summary>
        public void onAppleProductInfosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAPayment.RENRELIAStoreProductInfoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAPayment.RENRELIAStoreProductInfoCB;
            if (callback != null)
            {
                List<StoreProductInfo> productInfos = new List<StoreProductInfo>();

                int productInfoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < productInfoCount; index++)
                {
                    StoreProductInfo productInfo = new StoreProductInfo();
                    // Seven string reads per product, so a count of 2 consumes fourteen strings;
                    // the field order is the whole contract, since the payload carries no names.
                    productInfo.mProductIdentifier = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mPriceLocale = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mPrice = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mlocalizedDescription = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mlocalizedTitle = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mCurrencyCode = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mCurrencyIsoCode = Util.StringBuilder.GetStringValue(ref res);
                    productInfos.Add(productInfo);
                }

                // Logged unconditionally, as there is no result to branch on.
                RENRELIALog.Debug(string.Format("Apple store product count : {0}", productInfoCount));
                callback.onProductInfos(productInfos);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, product count, then seven strings per product: product id, type, price,
        /// title, description, currency code, price amount in micros. Like the handler above, it
        /// reads no trailer and passes only the list.
        /// </summary>
        public void onGoogleProductInfosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAPayment.RENRELIAGoogleProductInfoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAPayment.RENRELIAGoogleProductInfoCB;
            if (callback != null)
            {
                List<GoogleProductInfo> productInfos = new List<GoogleProductInfo>();

                int productInfoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < productInfoCount; index++)
                {
                    GoogleProductInfo productInfo = new GoogleProductInfo();
                    productInfo.mProductId = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mType = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mPrice = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mTitle = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mDescription = Util.StringBuilder.GetStringValue(ref res);
                    productInfo.mCurrencyCode = Util.StringBuilder.GetStringValue(ref res);
                    // The micro amount stays a string; no numeric parsing happens here, so a
                    // caller that needs a number parses it itself.
                    productInfo.mPriceAmountMicro = Util.StringBuilder.GetStringValue(ref res);
                    productInfos.Add(productInfo);
                }

                RENRELIALog.Debug(string.Format("Google product count : {0}", productInfoCount));
                // Passed as the only argument; an empty list is the sole result when the count is
                // zero or negative.
                callback.onProductInfos(productInfos);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAPayment API

        #region RENRELIAProfile API

        /// <summary>
        /// Payload: handle, URL count, that many strings, trailer; the strings are appended as
        /// read, and the List keeps payload order for the callback.
        /// </summary>
        public void onProfileImageUrlsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAProfile.RENRELIARequestProileImageUrlsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAProfile.RENRELIARequestProileImageUrlsCB;
            if (callback != null)
            {
                List<string> urls = new List<string>();

                int urlCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < urlCount; index++)
                {
                    // One string per URL, with no check on its content.
                    urls.Add(Util.StringBuilder.GetStringValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load profile img URL success");
                    RENRELIALog.Debug(string.Format("URL count : {0}", urlCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load profile img URL. Err code : {0:x}", result.GetCode()));
                }

                callback.OnProfileImageUrlsReceive(urls, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, profile count, that many ints each handed to the RENRELIAProfile
        /// constructor, trailer.
        /// </summary>
        public void onProfilesLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAProfile.RENRELIALoadProfilesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAProfile.RENRELIALoadProfilesCB;
            if (callback != null)
            {
                List<RENRELIAProfile> profiles = new List<RENRELIAProfile>();

                int profileCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < profileCount; index++)
                {
                    RENRELIAProfile profile = new RENRELIAProfile(Util.StringBuilder.GetIntValue(ref res));
                    profiles.Add(profile);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load profile success");
                    RENRELIALog.Debug(string.Format("Profile count : {0}", profileCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load profile. Err code : {0:x}", result.GetCode()));
                }

                callback.OnProfilesLoad(profiles, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, member count, that many pairs of member number long and game number
        /// int, trailer; pairs go into a Dictionary keyed by member number.
        /// </summary>
        public void onCurrentGameNosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAProfile.RENRELIAQueryCurrentGameNosCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAProfile.RENRELIAQueryCurrentGameNosCB;
            if (callback != null)
            {
                Dictionary<long, int> memberNoToGameNoMap = new Dictionary<long, int>();

                int memberCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    int gameNo = Util.StringBuilder.GetIntValue(ref res);

                    // A repeated member number makes Dictionary.Add throw ArgumentException,
                    // ending the method before the callback and before the handle is released.
                    memberNoToGameNoMap.Add(memberNo, gameNo);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load current game nos success");
                    RENRELIALog.Debug(string.Format("Current game no count : {0}", memberCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load current game nos. Err code : {0:x}", result.GetCode()));
                }

                callback.OnCurrentGameNosReceive(memberNoToGameNoMap, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, one int for the RENRELIADetailedProfile constructor, trailer.
        /// </summary>
        public void onDetailedProfileLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAProfile.RENRELIALoadDetailedProfileCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAProfile.RENRELIALoadDetailedProfileCB;
            if (callback != null)
            {
                RENRELIADetailedProfile profile = new RENRELIADetailedProfile(Util.StringBuilder.GetIntValue(ref res));

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load detail profile success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load detail profile. Err code : {0:x}", result.GetCode()));
                }

                callback.OnDetailedProfileLoad(profile, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAProfile API

        #region RENRELIARanking API

        /// <summary>
        /// Payload: handle, ranking count, that many ints for RENRELIARanking, reputation factor
        /// int, reputation period int, trailer. The period is cast to
        /// RENRELIARanking.RENRELIARankingPeriod only for the callback; the log prints the raw int.
        /// </summary>
        public void onRankingsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIALoadRankingsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIALoadRankingsCB;
            if (callback != null)
            {
                List<RENRELIARanking> rankings = new List<RENRELIARanking>();

                int rankingCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < rankingCount; index++)
                {
                    RENRELIARanking ranking = new RENRELIARanking(Util.StringBuilder.GetIntValue(ref res));
                    rankings.Add(ranking);
                }

                // These two ints follow the ranking list and precede the trailer.
                int reputationFactor = Util.StringBuilder.GetIntValue(ref res);
                int reputationPeriod = Util.StringBuilder.GetIntValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load rankings success");
                    RENRELIALog.Debug(string.Format("Ranking count : {0}, Rep factor : {1}, Rep period : {2}", 
                                                                rankingCount, reputationFactor, reputationPeriod));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load ranking. Err code : {0:x}", result.GetCode()));
                }

                // The period cast is unchecked; an undefined value still reaches the callback.
                callback.OnRankingsLoad(rankings, reputationFactor, (RENRELIARanking.RENRELIARankingPeriod)reputationPeriod, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, one int for RENRELIARanking, trailer.
        /// </summary>
        public void onRankingLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIALoadRankingCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIALoadRankingCB;
            if (callback != null)
            {
                RENRELIARanking ranking = new RENRELIARanking(Util.StringBuilder.GetIntValue(ref res));

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load ranking success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load ranking. Err code : {0:x}", result.GetCode()));
                }

                callback.OnRankingLoad(ranking, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, score count, that many ints for RENRELIAScore, trailer.
        /// </summary>
        public void onRankingScoresLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAQueryScoresCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresCB;
            if (callback != null)
            {
                List<RENRELIAScore> scores = new List<RENRELIAScore>();

                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query scores success");
                    RENRELIALog.Debug(string.Format("Score count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query scores. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(scores, result);

                // Unregister callback 
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the reported score isn't echoed back.
        /// </summary>
        public void onRankingReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAReportRankingCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAReportRankingCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report ranking score success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report ranking score. Err code : {0:x}", result.GetCode()));
                }

                callback.OnRankingReport(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, one int for the caller's own RENRELIAScore, score count, that many
        /// score ints, trailer. The own score comes before the count, so it is read whether or not
        /// the list turns out empty.
        /// </summary>
        public void onRankingScoresByScopeLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAQueryScoresByScopeCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresByScopeCB;
            if (callback != null)
            {
                // This read must stay ahead of the count; moved after it, the count would be built
                // into a score and everything after would shift.
                RENRELIAScore myScore = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                List<RENRELIAScore> scores = new List<RENRELIAScore>();

                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query scores success");
                    RENRELIALog.Debug(string.Format("Scores count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query scores. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(myScore, scores, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same payload and callback type as onRankingScoresByScopeLoad; only the log wording
        /// differs, so one RENRELIAQueryScoresByScopeCB serves either request.
        /// </summary>
        public void onPrevRankingScoresByScopeLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAQueryScoresByScopeCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresByScopeCB;
            if (callback != null)
            {
                RENRELIAScore myScore = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                List<RENRELIAScore> scores = new List<RENRELIAScore>();

                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query prev scores success");
                    RENRELIALog.Debug(string.Format("Prev scores count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query prev scores. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(myScore, scores, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, score count, that many ints for RENRELIAScore, trailer; unlike the
        /// by-scope variant there is no leading own score.
        /// </summary>
        public void onRankingScoresAroundMemberNoLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAQueryScoresAroundMemberNoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresAroundMemberNoCB;
            if (callback != null)
            {
                List<RENRELIAScore> scores = new List<RENRELIAScore>();
                
                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query scores around member success");
                    RENRELIALog.Debug(string.Format("Scores count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query scores around member. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(scores, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same layout and callback type as onRankingScoresAroundMemberNoLoad; only the log text
        /// says prev.
        /// </summary>
        public void onPrevRankingScoresAroundMemberNoLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAQueryScoresAroundMemberNoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresAroundMemberNoCB;
            if (callback != null)
            {
                List<RENRELIAScore> scores = new List<RENRELIAScore>();
                
                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query prev scores around member success");
                    RENRELIALog.Debug(string.Format("Prev scores count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query prev scores around member. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(scores, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same payload as the by-scope handler, own score first.
        /// </summary>
        public void onRankingScoresInMembersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            // Same callback type as the by-scope handlers, so their handles are interchangeable as
            // far as the cast goes.
            RENRELIARanking.RENRELIAQueryScoresByScopeCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresByScopeCB;
            if (callback != null)
            {
                RENRELIAScore myScore = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                List<RENRELIAScore> scores = new List<RENRELIAScore>();

                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query scores success");
                    RENRELIALog.Debug(string.Format("Scores count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query scores. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(myScore, scores, result);
                // Released right after OnScoresReceive returns.
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Layout and callback type as in onRankingScoresInMembersLoad; the log text is the only
        /// difference.
        /// </summary>
        public void onPrevRankingScoresInMembersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIARanking.RENRELIAQueryScoresByScopeCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIARanking.RENRELIAQueryScoresByScopeCB;
            if (callback != null)
            {
                RENRELIAScore myScore = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                List<RENRELIAScore> scores = new List<RENRELIAScore>();

                int scoreCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < scoreCount; index++)
                {
                    RENRELIAScore score = new RENRELIAScore(Util.StringBuilder.GetIntValue(ref res));
                    scores.Add(score);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query prev scores success");
                    RENRELIALog.Debug(string.Format("Prev scores count : {0}", scoreCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query prev scores. Err code : {0:x}", result.GetCode()));
                }

                callback.OnScoresReceive(myScore, scores, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIARanking API

        #region RENRELIAServiceProperties API

        /// <summary>
        /// Payload: handle then trailer; no properties are parsed here, the callback gets the
        /// result only.
        /// </summary>
        public void onServicePropertiesLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAServiceProperties.RENRELIALoadServicePropertiesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAServiceProperties.RENRELIALoadServicePropertiesCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load service properties success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load service properties. Err code : {0:x}", result.GetCode()));
                }

                callback.OnServicePropertiesLoad(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAServiceProperties API

        #region RENRELIASocial API

        /// <summary>
        /// Payload: handle, member count, that many member number longs, trailer. The social
        /// handlers in this region, except onIdpFriendsLoad, log nothing and pass the result
        /// through without checking it.
        /// </summary>
        public void onMembersFollow(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAFollowMembersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAFollowMembersCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    // Each long is appended in payload order.
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersFollow(memberNos, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same layout as onMembersFollow, with OnMembersBlock as the target.
        /// </summary>
        public void onMembersBlock(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIABlockMembersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIABlockMembersCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersBlock(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; unlike follow, no member list comes back.
        /// </summary>
        public void onMembersUnfollow(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAUnfollowMembersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAUnfollowMembersCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersUnfollow(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; OnMembersUnblock receives the result only.
        /// </summary>
        public void onMembersUnblock(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAUnblockMembersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAUnblockMembersCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersUnblock(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, count int, trailer; the count is passed even on failure.
        /// </summary>
        public void onFollowingMemberCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryFollowingMemberCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryFollowingMemberCountCB;
            if (callback != null)
            {
                int count = Util.StringBuilder.GetIntValue(ref res);
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMemberCountReceive(count, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same layout as onFollowingMemberCountLoad; the count is an int here, while the amigo
        /// count handlers read a long.
        /// </summary>
        public void onBlockingMemberCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryBlockingMemberCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryBlockingMemberCountCB;
            if (callback != null)
            {
                int count = Util.StringBuilder.GetIntValue(ref res);
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMemberCountReceive(count, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, member count, member number longs, trailer, passed to OnMembersReceive.
        /// </summary>
        public void onFollowingMembersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryFollowingMembersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryFollowingMembersCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout again; a handle matches only if it holds a
        /// RENRELIAQueryBlockingMembersCB.
        /// </summary>
        public void onBlockingMembersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryBlockingMembersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryBlockingMembersCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout; the distinct RENRELIAQueryFollowersCB type keeps its handles apart
        /// from the other list queries.
        /// </summary>
        public void onFollowersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryFollowersCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryFollowersCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout, for RENRELIAQueryMembersRecommendedCB.
        /// </summary>
        public void onRecommendedMembersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryMembersRecommendedCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryMembersRecommendedCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout; the nickname that was searched for is not echoed back.
        /// </summary>
        public void onMembersWithNicknameLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryMembersWithNicknameCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryMembersWithNicknameCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout, for RENRELIAQueryMembersPlayedGameCB.
        /// </summary>
        public void onMembersPlayedGameLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryMembersPlayedGameCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryMembersPlayedGameCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout, for RENRELIAQueryFollowingMembersPlayedGameCB.
        /// </summary>
        public void onFollowingMembersPlayedGameLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryFollowingMembersPlayedGameCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryFollowingMembersPlayedGameCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMembersReceive(memberNos, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, member number count, that many longs, id count, that many strings,
        /// trailer. The two counts are independent, so the lists can differ in length; nothing here
        /// pairs a number with an id.
        /// </summary>
        public void onFollowingMemberIdsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryFollowingMemberIDsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryFollowingMemberIDsCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                List<string> memberIds = new List<string>();
                // Second count, read only after all member numbers; counts of 2 then 3 mean two
                // longs followed by three strings.
                int memberIdCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberIdCount; index++)
                {
                    memberIds.Add(Util.StringBuilder.GetStringValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnMemberIDsReceive(memberNos, memberIds, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnSMSSend.
        /// </summary>
        public void onRecommendingSmsSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIASendRecommendingSMSCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIASendRecommendingSMSCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnSMSSend(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnEmailSend.
        /// </summary>
        public void onRecommendingEmailSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIASendRecommendingEmailCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIASendRecommendingEmailCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.OnEmailSend(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, pair count, pairs of id string and member number long, trailer; the
        /// pairs fill a Dictionary keyed by id.
        /// </summary>
        public void onRENRELIAMemberNosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryRENRELIAMemberNosCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryRENRELIAMemberNosCB;
            if (callback != null)
            {
                int count = Util.StringBuilder.GetIntValue(ref res);
                
                Dictionary<string, long> memberIdNoMap = new Dictionary<string, long>();
                for (int index = 0; index < count; index++)
                {
                    string id = Util.StringBuilder.GetStringValue(ref res);
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);

                    // A repeated id throws from Dictionary.Add before the callback is reached.
                    memberIdNoMap.Add(id, memberNo);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.onRENRELIAMemberNosReceive(memberIdNoMap, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, pair count, pairs of member number long and id string, trailer: the
        /// reverse pair order from onRENRELIAMemberNosLoad. The Dictionary is keyed by member
        /// number, and a repeated one throws from Add.
        /// </summary>
        public void onIdpIdsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIAQueryIdpIdsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIAQueryIdpIdsCB;
            if (callback != null)
            {
                int count = Util.StringBuilder.GetIntValue(ref res);

                Dictionary<long, string> memberIdIdpIdMap = new Dictionary<long, string>();
                for (int index = 0; index < count; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    string idpId = Util.StringBuilder.GetStringValue(ref res);

                    memberIdIdpIdMap.Add(memberNo, idpId);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                callback.onOauthIDsReceive(memberIdIdpIdMap, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, friend count, that many ints for SocialFriendProfile, trailer; the only
        /// social handler here that logs its outcome.
        /// </summary>
        public void onIdpFriendsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIASocial.RENRELIALoadFriendsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIASocial.RENRELIALoadFriendsCB;
            if (callback != null)
            {
                List<SocialFriendProfile> friendProfiles = new List<SocialFriendProfile>();

                int friendCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < friendCount; index++)
                {
                    SocialFriendProfile profile = new SocialFriendProfile(Util.StringBuilder.GetIntValue(ref res));
                    friendProfiles.Add(profile);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load friends success");
                    RENRELIALog.Debug(string.Format("Friends count : {0}", friendCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load friends. Err code : {0:x}", result.GetCode()));
                }
                // The callback method is onCompletion, with a lower-case o.
                callback.onCompletion(friendProfiles, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }
        #endregion RENRELIASocial API

        #region RENRELIAAmigo API

        /// <summary>
        /// Payload: handle, result count, then per entry a member number long, opponent member
        /// number long and result type int, then the trailer. Each triple becomes a
        /// RENRELIAAmigoRelationResult whose Result is cast to RelationResultType without
        /// validation.
        /// </summary>
        public void onMatesPropose(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    // Two longs then an int per entry, so a count of 2 consumes four longs and two
                    // ints.
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    // The local is named result, so the trailer below needs another name: C#
                    // rejects an outer local that shares its name with a local in a nested block.
                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                // Named renreliaResult because result is already taken by the loop's local.
                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Propose mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to propose mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                // The list holds one entry per triple in payload order, each with its own
                // RelationResultType alongside the overall result.
                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same triple layout and callback type as onMatesPropose; only the log text differs.
        /// </summary>
        public void onMatesAccept(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Accept mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to accept mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same triple layout, passed to the same RENRELIAAmigoRelationResultCB type.
        /// </summary>
        public void onMatesReject(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Reject mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to reject mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Triple layout again; since the relation requests share one callback type, a handle
        /// registered for any of them passes the cast here.
        /// </summary>
        public void onMatesDismiss(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Dismiss mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to dismiss mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same triple layout and callback type; only the log text names the deleted proposal.
        /// </summary>
        public void onMatesProposalDelete(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Delete mates proposal success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to delete mates proposal. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same triple layout; each entry carries its own RelationResultType beside the overall
        /// result.
        /// </summary>
        public void onMatesBlock(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Block mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to block mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, count as a long, trailer. RENRELIAAmigoMatesCountCB is shared with the
        /// other amigo count handlers, which differ only in log text.
        /// </summary>
        public void onProposedMatesCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCountCB;
            if (callback != null)
            {
                // A long here, unlike the int count of onFollowingMemberCountLoad; reading it as
                // an int would misalign the trailer.
                long count = Util.StringBuilder.GetLongValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query proposed mates count success");
                    RENRELIALog.Debug(string.Format("Proposed mates count : {0}", count));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query amigo mates count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(count, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, member count int, member number longs, trailer, passed to
        /// RENRELIAAmigoMatesCB.OnReceive.
        /// </summary>
        public void onProposedMatesLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query proposed mates success");
                    RENRELIALog.Debug(string.Format("Member no count : {0}", memberNoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query proposed mates. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, long count, trailer; same callback type as onProposedMatesCountLoad.
        /// </summary>
        public void onAmigoMatesCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCountCB;
            if (callback != null)
            {
                long count = Util.StringBuilder.GetLongValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query amigo mates count success");
                    RENRELIALog.Debug(string.Format("Amigo mates count : {0}", count));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query amigo mates count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(count, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout as in onProposedMatesLoad, with the same callback type.
        /// </summary>
        public void onAmigoMatesLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query amigo mates success");
                    RENRELIALog.Debug(string.Format("Member no count : {0}", memberNoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query amigo mates. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Long count layout; the count callback type is reused for blocking members.
        /// </summary>
        public void onAmigoBlockingMembersCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCountCB;
            if (callback != null)
            {
                long count = Util.StringBuilder.GetLongValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query amigo blocking members count success");
                    RENRELIALog.Debug(string.Format("Amigo blocking members count : {0}", count));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query amigo blocking members count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(count, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout with RENRELIAAmigoMatesCB again.
        /// </summary>
        public void onAmigoBlockingMembersLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query amigo blocking members success");
                    RENRELIALog.Debug(string.Format("Member no count : {0}", memberNoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query amigo blocking members. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(memberNos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, relation count, then per relation a group id string, member number
        /// long, opponent member number long, code int, social point long, extra data string and
        /// registration date string, then the trailer. The code is cast to RelationCode unchecked
        /// and the date stays a string.
        /// </summary>
        public void onAmigoRelationsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationsCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationInfo> relationInfos = new List<RENRELIAAmigo.RENRELIAAmigoRelationInfo>();

                int relationInfoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < relationInfoCount; index++)
                {
                    string groupId = Util.StringBuilder.GetStringValue(ref res);
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    // An int between two longs; the wrong read type here would misalign everything
                    // after it.
                    int code = Util.StringBuilder.GetIntValue(ref res);
                    long socialPoint = Util.StringBuilder.GetLongValue(ref res);
                    string extraData = Util.StringBuilder.GetStringValue(ref res);
                    string regDate = Util.StringBuilder.GetStringValue(ref res);

                    // The property on RENRELIAAmigoRelationInfo is named GroudId and is set from
                    // groupId.
                    RENRELIAAmigo.RENRELIAAmigoRelationInfo relationInfo = new RENRELIAAmigo.RENRELIAAmigoRelationInfo()
                    {
                        GroudId = groupId,
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Code = (RENRELIAAmigo.RelationCode)code,
                        SocialPoint = socialPoint,
                        ExtraData = extraData,
                        RegDate = regDate
                    };

                    relationInfos.Add(relationInfo);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query relations success");
                    RENRELIALog.Debug(string.Format("Relation info count : {0}", relationInfoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query relations. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(relationInfos, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, passed to RENRELIAAmigoCB.OnResult.
        /// </summary>
        public void onSocialPointSet(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Set social point success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to set social point. Err code : {0:x}", result.GetCode()));
                }

                callback.OnResult(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, social point long, trailer; the value is passed even on failure.
        /// </summary>
        public void onSocialPointLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoQuerySocialPointCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoQuerySocialPointCB;
            if (callback != null)
            {
                long socialPoint = Util.StringBuilder.GetLongValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query social point success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query social point. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(socialPoint, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; same callback type as onSocialPointSet.
        /// </summary>
        public void onAmigoExtraDataSet(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Set extra data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to set extra data. Err code : {0:x}", result.GetCode()));
                }
                callback.OnResult(result);
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, extra data string, trailer; the string goes to the callback unchanged.
        /// </summary>
        public void onAmigoExtraDataLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoQueryExtraDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoQueryExtraDataCB;
            if (callback != null)
            {
                string extraData = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query extra data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query extra data. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(extraData, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same seven-field relation layout and callback type as onAmigoRelationsLoad.
        /// </summary>
        public void onAmigoRelationsAllLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationsCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationInfo> relationInfos = new List<RENRELIAAmigo.RENRELIAAmigoRelationInfo>();

                int relationInfoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < relationInfoCount; index++)
                {
                    string groupId = Util.StringBuilder.GetStringValue(ref res);
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int code = Util.StringBuilder.GetIntValue(ref res);
                    long socialPoint = Util.StringBuilder.GetLongValue(ref res);
                    string extraData = Util.StringBuilder.GetStringValue(ref res);
                    string regDate = Util.StringBuilder.GetStringValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationInfo relationInfo = new RENRELIAAmigo.RENRELIAAmigoRelationInfo()
                    {
                        GroudId = groupId,
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Code = (RENRELIAAmigo.RelationCode)code,
                        SocialPoint = socialPoint,
                        ExtraData = extraData,
                        RegDate = regDate
                    };

                    relationInfos.Add(relationInfo);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query relation all success");
                    RENRELIALog.Debug(string.Format("Relation info count : {0}", relationInfoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query relation all. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(relationInfos, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Triple layout as in onMatesPropose, sharing RENRELIAAmigoRelationResultCB.
        /// </summary>
        public void onAmigoFollowersSet(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();
                
                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Set followers success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to set followers. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Triple layout, but the count is read with the two-argument GetIntValue overload into a
        /// local, unlike the single-argument form used by its siblings.
        /// </summary>
        public void onAmigoFollowersDismiss(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();
                
                int resultCount = 0;
                // The overload fills resultCount by ref; the starting 0 is what the loop sees if
                // the overload leaves it unchanged.
                Util.StringBuilder.GetIntValue(ref res, ref resultCount);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Dismiss followers success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to dismiss followers. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, long count, trailer; shares the amigo count callback type.
        /// </summary>
        public void onAmigoFollowingCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCountCB;
            if (callback != null)
            {
                long count = Util.StringBuilder.GetLongValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query following count success");
                    RENRELIALog.Debug(string.Format("Following count : {0}", count));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query following count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(count, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Member-list layout, sharing RENRELIAAmigoMatesCB.
        /// </summary>
        public void onAmigoFollowingListLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query following list success");
                    RENRELIALog.Debug(string.Format("Member no count : {0}", memberNoCount));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query following list. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(memberNos, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Long count layout again, with the shared count callback type.
        /// </summary>
        public void onMatesLimitCountLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoMatesCountCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoMatesCountCB;
            if (callback != null)
            {
                long count = Util.StringBuilder.GetLongValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query mates limit count success");
                    RENRELIALog.Debug(string.Format("Mates limit count : {0}", count));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query mates limit count. Err code : {0:x}", result.GetCode()));
                }

                callback.OnReceive(count, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Triple layout, sharing the relation result callback type.
        /// </summary>
        public void onProposalMatesBlock(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Block proposal mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to block proposal mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Triple layout, sharing the relation result callback type.
        /// </summary>
        public void onBlockMatesCancel(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoRelationResultCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoRelationResultCB;
            if (callback != null)
            {
                List<RENRELIAAmigo.RENRELIAAmigoRelationResult> results = new List<RENRELIAAmigo.RENRELIAAmigoRelationResult>();

                int resultCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < resultCount; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    long opponentMemberNo = Util.StringBuilder.GetLongValue(ref res);
                    int relationResultType = Util.StringBuilder.GetIntValue(ref res);

                    RENRELIAAmigo.RENRELIAAmigoRelationResult result = new RENRELIAAmigo.RENRELIAAmigoRelationResult()
                    {
                        MemberNo = memberNo,
                        OpponentMemberNo = opponentMemberNo,
                        Result = (RENRELIAAmigo.RelationResultType)relationResultType
                    };

                    results.Add(result);
                }

                RENRELIAResult renreliaResult = ExtractRENRELIAResult(ref res);
                if (renreliaResult.IsSuccess())
                {
                    RENRELIALog.Debug("Cancel block mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to cancel block mates. Err code : {0:x}", renreliaResult.GetCode()));
                }

                callback.OnReceive(results, renreliaResult);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, passed to RENRELIAAmigoCB.OnResult.
        /// </summary>
        public void onAutoAddMates(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAAmigo.RENRELIAAmigoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAAmigo.RENRELIAAmigoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Auto add mates success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to add mates automatically. Err code : {0:x}", result.GetCode()));
                }

                callback.OnResult(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAAmigo API 


        #region RENRELIAFacebook API

        /// <summary>
        /// Payload: handle then trailer. Unlike onLogin, this writes nothing to CoreImpl; the
        /// callback only gets the result.
        /// </summary>
        public void onFBLogin(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookLoginCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookLoginCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Login success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to login. Err code : {0:x}", result.GetCode()));
                }

                callback.OnLogin(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the CoreImpl session is left as it is.
        /// </summary>
        public void onFBLogout(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookLogoutCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookLogoutCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Logout success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to logout. Err code : {0:x}", result.GetCode()));
                }

                callback.OnLogout(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnAuthenticationVerify.
        /// </summary>
        public void onFBAuthenticationVerify(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookVerifyAuthenticationCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookVerifyAuthenticationCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Verify authentication success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to verify authentication. Err code : {0:x}", result.GetCode()));
                }

                callback.OnAuthenticationVerify(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; OnFeed gets the result.
        /// </summary>
        public void onFBFeed(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookFeedCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookFeedCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Feed success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to feed. Err code : {0:x}", result.GetCode()));
                }

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the screenshot and image path handlers all end in
        /// OnImageUpload.
        /// </summary>
        public void onFBScreenShotUpload(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookUploadScreenShotCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookUploadScreenShotCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Upload screenshot success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to upload screenshot. Err code : {0:x}", result.GetCode()));
                }

                callback.OnImageUpload(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the uploaded image is not echoed back.
        /// </summary>
        public void onFBImagePathUpload(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookUploadImageCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookUploadImageCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Upload image success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to upload image. Err code : {0:x}", result.GetCode()));
                }

                callback.OnImageUpload(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the by-UI feed has its own callback type but the same
        /// OnFeed method name.
        /// </summary>
        public void onFBFeedbyUi(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookFeedByUICB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookFeedByUICB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Feed by UI success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to feed by UI. Err code : {0:x}", result.GetCode()));
                }

                callback.OnFeed(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the by-UI screenshot callback type.
        /// </summary>
        public void onFBScreenShotbyUiUpload(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookUploadScreenShotByUICB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookUploadScreenShotByUICB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Upload screenshot by UI success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to upload screenshot by UI. Err code : {0:x}", result.GetCode()));
                }

                callback.OnImageUpload(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the by-UI image path callback type.
        /// </summary>
        public void onFBImagePathbyUiUpload(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookUploadImageByUICB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookUploadImageByUICB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Upload image by UI success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to upload image by UI. Err code : {0:x}", result.GetCode()));
                }

                callback.OnImageUpload(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, user name string, trailer; the name is logged on success and passed
        /// either way.
        /// </summary>
        public void onFBUserNameLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookRequestUserNameCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookRequestUserNameCB;
            if (callback != null)
            {
                string userName = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Request user name success");
                    RENRELIALog.Debug(string.Format("User name : {0}", userName));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to request user name. Err code : {0:x}", result.GetCode()));
                }

                callback.OnUserNameReceive(userName, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, profile count, that many ints for RENRELIAFacebookProfile, trailer. On
        /// success each profile adds one line to a single log string.
        /// </summary>
        public void onFBMemberNosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookQueryRENRELIAMemberNosCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookQueryRENRELIAMemberNosCB;
            if (callback != null)
            {
                List<RENRELIAFacebookProfile> profiles = new List<RENRELIAFacebookProfile>();
                int profileCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < profileCount; index++)
                {
                    RENRELIAFacebookProfile profile = new RENRELIAFacebookProfile(Util.StringBuilder.GetIntValue(ref res));
                    profiles.Add(profile);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Query RENRELIA member no success");

                    // Built by string concatenation, one line per profile.
                    string log = string.Empty;
                    foreach (var profile in profiles)
                    {
                        log += string.Format("Facebook ID : {0}, Member no : {1}\n", profile.GetFacebookId(), profile.GetMemberNo());
                    }
                    // Each line carries fixed label text, so the string is empty only when there
                    // are no profiles, and then nothing is logged.
                    if (!string.IsNullOrEmpty(log))
                    {
                        RENRELIALog.Debug(log);
                    }
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to query RENRELIA member no. Err code : {0:x}", result.GetCode()));
                }

                callback.OnRENRELIAMemberNosReceive(profiles, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }


        /// <summary>
        /// Payload: handle then trailer, delivered to OnAppRequestSend.
        /// </summary>
        public void onFBAppRequestSend(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAFacebook.RENRELIAFacebookSendAppRequestCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAFacebook.RENRELIAFacebookSendAppRequestCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Send AppRequest success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to send AppRequest. Err code : {0:x}", result.GetCode()));
                }

                callback.OnAppRequestSend(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAFacebook API


        #region RENRELIATwitter API

        /// <summary>
        /// Payload: handle then trailer; the handlers in this region pass the result on without
        /// logging it.
        /// </summary>
        public void onTwitterLogin(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterLoginCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterLoginCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnLogin(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnLogout; CoreImpl is not touched.
        /// </summary>
        public void onTwitterLogout(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterLogoutCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterLogoutCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnLogout(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnAuthenticationVerify.
        /// </summary>
        public void onTwitterAuthenticationVerify(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterVerifyAuthenticationCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterVerifyAuthenticationCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnAuthenticationVerify(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer; the feed callbacks in this region all use OnFeed.
        /// </summary>
        public void onTwitterFeed(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterFeedCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterFeedCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the screenshot feed callback type.
        /// </summary>
        public void onTwitterScreenShotFeed(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterFeedScreenShotCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterFeedScreenShotCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the image path feed callback type.
        /// </summary>
        public void onTwitterImagePathFeed(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterFeedImageCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterFeedImageCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the by-UI feed callback type.
        /// </summary>
        public void onTwitterFeedbyUi(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterFeedByUICB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterFeedByUICB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the by-UI screenshot feed callback type.
        /// </summary>
        public void onTwitterScreenShotFeedbyUi(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterFeedScreenShotByUICB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterFeedScreenShotByUICB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, for the by-UI image path feed callback type.
        /// </summary>
        public void onTwitterImagePathFeedbyUi(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterFeedImageByUICB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterFeedImageByUICB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFeed(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, user name string, trailer, with no logging.
        /// </summary>
        public void onTwitterUserNameLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterRequestUserNameCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterRequestUserNameCB;
            if (callback != null)
            {
                string userName = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnUserNameReceive(userName, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, friend count, that many longs, trailer.
        /// </summary>
        public void onTwitterFriendListLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterRequestFriendListCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterRequestFriendListCB;
            if (callback != null)
            {
                List<long> friendList = new List<long>();

                int friendCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < friendCount; index++)
                {
                    friendList.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFriendListReceive(friendList, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, then three lists each preceded by its own count: member number longs,
        /// user name strings and image URL strings, then the trailer. The counts are independent,
        /// so the three lists can have different lengths.
        /// </summary>
        public void onTwitterFriendInfosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIATwitter.RENRELIATwitterRequestFriendInfosCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIATwitter.RENRELIATwitterRequestFriendInfosCB;
            if (callback != null)
            {
                List<long> memberNos = new List<long>();

                int memberNoCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < memberNoCount; index++)
                {
                    memberNos.Add(Util.StringBuilder.GetLongValue(ref res));
                }

                List<string> userNames = new List<string>();
                // Read only after all member numbers.
                int userNameCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < userNameCount; index++)
                {
                    string userName = Util.StringBuilder.GetStringValue(ref res);
                    userNames.Add(userName);
                }

                List<string> imageUrls = new List<string>();
                // Third count, read after all user names; counts of 2, 2 and 2 consume six list
                // fields.
                int imageUrlCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < imageUrlCount; index++)
                {
                    string imageUrl = Util.StringBuilder.GetStringValue(ref res);

                    imageUrls.Add(imageUrl);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);

                callback.OnFriendInfosReceive(memberNos, userNames, imageUrls, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIATwitter API


        #region RENRELIAKakao API

        /// <summary>
        /// Payload: handle, pair count, pairs of id string and member number long, trailer,
        /// collected into a Dictionary keyed by id.
        /// </summary>
        public void onKakaoMemberNosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAKakao.RENRELIAQueryRENRELIAMemberNosCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAKakao.RENRELIAQueryRENRELIAMemberNosCB;
            if (callback != null)
            {
                Dictionary<string, long> kakaoIdToMemberNoMap = new Dictionary<string, long>();

                int kakaoIdCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < kakaoIdCount; index++)
                {
                    string kakaoId = Util.StringBuilder.GetStringValue(ref res);
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);

                    // A repeated id throws from Dictionary.Add, ending the method before the
                    // callback.
                    kakaoIdToMemberNoMap.Add(kakaoId, memberNo);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load RENRELIA member no success");

                    string log = string.Empty;
                    foreach (var item in kakaoIdToMemberNoMap)
                    {
                        log += string.Format("Kakao ID : {0}, Member no : {1}\n", item.Key, item.Value);
                    }
                    // Empty only when the map is empty, because each line has label text.
                    if (!string.IsNullOrEmpty(log))
                    {
                        RENRELIALog.Debug(log);
                    }
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load RENRELIA member no. Err code : {0:x}", result.GetCode()));
                }

                callback.onRENRELIAMemberNosReceive(kakaoIdToMemberNoMap, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, pair count, pairs of member number long and id string, trailer; keyed
        /// by member number, the reverse of onKakaoMemberNosLoad.
        /// </summary>
        public void onKakaoIdsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAKakao.RENRELIAQueryKakaoIDsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAKakao.RENRELIAQueryKakaoIDsCB;
            if (callback != null)
            {
                Dictionary<long, string> memberNoToKakaoIdMap = new Dictionary<long, string>();

                int count = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < count; index++)
                {
                    long memberNo = Util.StringBuilder.GetLongValue(ref res);
                    string kakaoId = Util.StringBuilder.GetStringValue(ref res);

                    memberNoToKakaoIdMap.Add(memberNo, kakaoId);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load Kakao ID success");

                    string log = string.Empty;
                    foreach (var item in memberNoToKakaoIdMap)
                    {
                        log += string.Format("Member no : {0}, Kakao ID : {1}\n", item.Key, item.Value);
                    }
                    if (!string.IsNullOrEmpty(log))
                    {
                        RENRELIALog.Debug(log);
                    }
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load Kakao ID. Err code : {0:x}", result.GetCode()));
                }

                callback.OnKakaoIDsReceive(memberNoToKakaoIdMap, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAKakao API


        #region RENRELIAUtil API

        /// <summary>
        /// Payload: handle, bool flag, trailer; the flag goes to the callback first and the result
        /// second.
        /// </summary>
        public void onCheatingCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAUtil.RENRELIACheckCheatingCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAUtil.RENRELIACheckCheatingCB;
            if (callback != null)
            {
                bool isCheated = Util.StringBuilder.GetBoolValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Check cheating success");
                    RENRELIALog.Debug(string.Format("Is cheated? {0}", isCheated));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to check cheating. Err code : {0:x}", result.GetCode()));
                }

                callback.OnCheatingCheck(isCheated, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, bool flag, trailer; same shape as onCheatingCheck.
        /// </summary>
        public void onCrackedDeviceCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAUtil.RENRELIACheckCrackedDeviceCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAUtil.RENRELIACheckCrackedDeviceCB;
            if (callback != null)
            {
                bool isCrackedDevice = Util.StringBuilder.GetBoolValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Check cracked device success");
                    RENRELIALog.Debug(string.Format("Is crached device? {0}", isCrackedDevice));
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to check cracked device. Err code : {0:x}", result.GetCode()));
                }

                callback.OnCrackedDeviceCheck(isCrackedDevice, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then one int, with no result trailer. The int is cast to
        /// RENRELIAUtil.RENRELIAAgeRequirement without a range check and passed alone.
        /// </summary>
        public void onAgeRequirementCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAUtil.RENRELIAAlertViewWithAgeRequirementCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAUtil.RENRELIAAlertViewWithAgeRequirementCB;
            if (callback != null)
            {
                // Named result though it is an int, not a RENRELIAResult; this payload has no
                // trailer.
                int result = Util.StringBuilder.GetIntValue(ref res);

                RENRELIALog.Debug(string.Format("Result : {0}", (RENRELIAUtil.RENRELIAAgeRequirement)result));

                callback.OnCheckResult((RENRELIAUtil.RENRELIAAgeRequirement)result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then one int, no trailer; cast to RENRELIAUtil.RENRELIAJogaResult and
        /// passed to onResult.
        /// </summary>
        public void onJogaWebviewCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAUtil.RENRELIAJogaWebViewCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAUtil.RENRELIAJogaWebViewCB;
            if (callback != null)
            {
                int result = Util.StringBuilder.GetIntValue(ref res);

                RENRELIALog.Debug(string.Format("Result : {0}", (RENRELIAUtil.RENRELIAJogaResult)result));

                callback.onResult((RENRELIAUtil.RENRELIAJogaResult)result);
                
                // Unregister callback                
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then one bool, no trailer; the callback receives only that flag.
        /// </summary>
        public void onToastTermsCheck(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAUtil.RENRELIAAlertViewWithToastTermsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAUtil.RENRELIAAlertViewWithToastTermsCB;
            if (callback != null)
            {
                bool agree = Util.StringBuilder.GetBoolValue(ref res);

                RENRELIALog.Debug(string.Format("Is agree? {0}", agree));

                callback.onCheckResult(agree);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle, entry count, pairs of name string and phone number string, trailer. On
        /// success every entry's name and number is written to the debug log.
        /// </summary>
        public void onAddressBookInfosLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAUtil.RENRELIAAddressBookInfoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAUtil.RENRELIAAddressBookInfoCB;
            if (callback != null)
            {
                List<RENRELIAAddressBookPersonalInfo> addressbooks = new List<RENRELIAAddressBookPersonalInfo>();

                int addressbookCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < addressbookCount; index++)
                {
                    string name = Util.StringBuilder.GetStringValue(ref res);
                    // Name first, then number, for each entry.
                    string phoneNo = Util.StringBuilder.GetStringValue(ref res);

                    RENRELIAAddressBookPersonalInfo info = new RENRELIAAddressBookPersonalInfo(name, phoneNo);
                    addressbooks.Add(info);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Read addressbook info success");

                    string log = string.Empty;
                    foreach (var item in addressbooks)
                    {
                        log += string.Format("Name : {0}, Phone no : {1}\n", item.GetName(), item.GetPhoneNo());
                    }
                    // Empty only when there are no entries.
                    if (!string.IsNullOrEmpty(log))
                    {
                        RENRELIALog.Debug(log);
                    }
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to read addressbook info. Err code : {0:x}", result.GetCode()));
                }

                callback.onReceive(addressbooks, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAUtil API


        #region RENRELIAGameLog API

        /// <summary>
        /// Payload: handle, log count, that many ints for RENRELIAGameLog, trailer.
        /// </summary>
        public void onGameLogsLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGameLog.RENRELIALoadGameLogsCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGameLog.RENRELIALoadGameLogsCB;
            if (callback != null)
            {
                List<RENRELIAGameLog> gameLogs = new List<RENRELIAGameLog>();

                int gameLogCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < gameLogCount; index++)
                {
                    RENRELIAGameLog gameLog = new RENRELIAGameLog(Util.StringBuilder.GetIntValue(ref res));
                    gameLogs.Add(gameLog);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load game log success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load game log. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGameLogsLoad(gameLogs, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAGameLog API

        #region RENRELIABip API

        /// <summary>
        /// Payload: handle then trailer, delivered to OnGameMetaInfoReport.
        /// </summary>
        public void onGameMetaInfoReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIABip.RENRELIAReportGameMetaInfoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIABip.RENRELIAReportGameMetaInfoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report game meta info success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report game meta info. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGameMetaInfoReport(result);
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnInflowStepReport.
        /// </summary>
        public void onInflowStepReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIABip.RENRELIAReportInflowStepCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIABip.RENRELIAReportInflowStepCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report inflow step success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report inflow step. Err code : {0:x}", result.GetCode()));
                }

                callback.OnInflowStepReport(result);
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnConnectedInfoReport.
        /// </summary>
        public void onConnectedInfoReport(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIABip.RENRELIAReportConnectedInfoCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIABip.RENRELIAReportConnectedInfoCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Report connected info success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to report connected info. Err code : {0:x}", result.GetCode()));
                }

                callback.OnConnectedInfoReport(result);
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIABip API

        #region RENRELIAWebClient API

        /// <summary>
        /// Payload: handle, response string, trailer; the response goes to the callback unparsed,
        /// even on failure.
        /// </summary>
        public void onWebClientProcess(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAWebClient.RENRELIAWebClientCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAWebClient.RENRELIAWebClientCB;
            if (callback != null)
            {
                string response = Util.StringBuilder.GetStringValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Process success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to process. Err code : {0:x}", result.GetCode()));
                }

                callback.OnResult(response, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAWebClient API

        #region RENRELIAGame API

        /// <summary>
        /// Payload: handle, game count, that many ints for RENRELIAGame, trailer.
        /// </summary>
        public void onGamesLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAGame.RENRELIALoadGamesCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAGame.RENRELIALoadGamesCB;
            if (callback != null)
            {
                List<RENRELIAGame> games = new List<RENRELIAGame>();

                int gameCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < gameCount; index++)
                {
                    RENRELIAGame game = new RENRELIAGame(Util.StringBuilder.GetIntValue(ref res));
                    games.Add(game);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load games success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load games. Err code : {0:x}", result.GetCode()));
                }

                callback.OnGamesLoad(games, result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        #endregion RENRELIAGame API


        #region RENRELIALoginOption API
        /// <summary>
        /// Payload: handle, id string, validity bool, trailer. The callback is a plain
        /// Action&lt;RENRELIAResult, string, bool&gt;, the same type the next handler expects, so
        /// either handler accepts a handle registered for the other.
        /// </summary>
        public void onHangameUserAuthValid(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            Action<RENRELIAResult, string, bool> callback = RENRELIACallbackHandler.GetCallback(handle) as Action<RENRELIAResult, string, bool>;

            if (callback != null)
            {
                string id = Util.StringBuilder.GetStringValue(ref res);
                bool isValid = Util.StringBuilder.GetBoolValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Hangame User AuthValid success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to authorize user. Err code : {0:x}", result.GetCode()));
                }

                // Result first, then id and flag.
                callback(result, id, isValid);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }
        /// <summary>
        /// Same payload and delegate type as the handler above; only the log text differs.
        /// </summary>
        public void onToastUserAuthValid(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            Action<RENRELIAResult, string, bool> callback = RENRELIACallbackHandler.GetCallback(handle) as Action<RENRELIAResult, string, bool>;

            if (callback != null)
            {
                string id = Util.StringBuilder.GetStringValue(ref res);
                bool isValid = Util.StringBuilder.GetBoolValue(ref res);

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Toast User AuthValid success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to authorize user. Err code : {0:x}", result.GetCode()));
                }

                callback(result, id, isValid);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }
        #endregion RENRELIALoginOption API


        #region RENRELIAMemberDataStorage API

        /// <summary>
        /// Payload: handle, entry count, pairs of subject string and value string, trailer,
        /// collected into a Dictionary keyed by subject.
        /// </summary>
        public void onMemberDataLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMemberDataStorage.RENRELIALoadMemberDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMemberDataStorage.RENRELIALoadMemberDataCB;
            if (callback != null)
            {
                Dictionary<string, string> memberData = new Dictionary<string, string>();
                int dataCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < dataCount; index++)
                {
                    string subject = Util.StringBuilder.GetStringValue(ref res);
                    string value = Util.StringBuilder.GetStringValue(ref res);

                    // A repeated subject makes Dictionary.Add throw, so the callback is not
                    // reached for such a payload.
                    memberData.Add(subject, value);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load member data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load member data. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMemberDataLoad(memberData, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnMemberDataSave.
        /// </summary>
        public void onMemberDataSave(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMemberDataStorage.RENRELIASaveMemberDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMemberDataStorage.RENRELIASaveMemberDataCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Save member data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to save member data. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMemberDataSave(result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Payload: handle then trailer, delivered to OnMemberDataRemove.
        /// </summary>
        public void onMemberDataRemove(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMemberDataStorage.RENRELIARemoveMemberDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMemberDataStorage.RENRELIARemoveMemberDataCB;
            if (callback != null)
            {
                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Remove member data success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to remove member data. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMemberDataRemove(result);
                
                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }

        /// <summary>
        /// Same layout and callback type as onMemberDataLoad; only the log text differs.
        /// </summary>
        public void onMemberDataFromMemberNoLoad(string res)
        {
            int handle = Util.StringBuilder.GetIntValue(ref res);
            RENRELIAMemberDataStorage.RENRELIALoadMemberDataCB callback = RENRELIACallbackHandler.GetCallback(handle) as RENRELIAMemberDataStorage.RENRELIALoadMemberDataCB;
            if (callback != null)
            {
                Dictionary<string, string> memberData = new Dictionary<string, string>();
                int dataCount = Util.StringBuilder.GetIntValue(ref res);
                for (int index = 0; index < dataCount; index++)
                {
                    string subject = Util.StringBuilder.GetStringValue(ref res);
                    string value = Util.StringBuilder.GetStringValue(ref res);

                    memberData.Add(subject, value);
                }

                RENRELIAResult result = ExtractRENRELIAResult(ref res);
                if (result.IsSuccess())
                {
                    RENRELIALog.Debug("Load member data with member no success");
                }
                else
                {
                    RENRELIALog.Debug(string.Format("Failed to load member data with member no. Err code : {0:x}", result.GetCode()));
                }

                callback.OnMemberDataLoad(memberData, result);

                // Unregister callback
                RENRELIACallbackHandler.UnregisterCallback(handle);
            }
        }


        #endregion RENRELIAMemberDataStorage API


        #region RENRELIAMyProfile Events

        /// <summary>
        /// Every listener in sChangeMyProfileListenerSet gets OnMyProfileAllPropertiesChange and
        /// the payload is ignored. There is no early return, so with no listeners the loop simply
        /// runs zero times.
        /// </summary>
        public void onMyProfileAllPropertiesChange(string res)
        {
            // notify profile change
            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileAllPropertiesChange();
            }
        }

        /// <summary>
        /// Payload: one int, with no handle and no trailer. When no profile listener is registered
        /// the method returns before parsing; otherwise every listener receives the same value.
        /// </summary>
        public void onMyProfileBirthDateChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                // Skipping the parse is harmless here because nothing else in this method uses the
                // payload.
                return;
            }

            // Starts at 0 and is filled by ref through the two-argument overload.
            int birthDate = 0;
            Util.StringBuilder.GetIntValue(ref res, ref birthDate);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileBirthDateChange(birthDate);
            }
        }

        /// <summary>
        /// Payload: one bool, with the same early return when the set is empty.
        /// </summary>
        public void onMyProfileExposeAgeChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            bool exposeAge = false;
            // Uses the two-argument bool overload, filling exposeAge in place.
            Util.StringBuilder.GetBoolValue(ref res, ref exposeAge);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileExposeAgeChange(exposeAge);
            }
        }

        /// <summary>
        /// Payload: one bool, handed to OnMyProfileExposeGenderChange.
        /// </summary>
        public void onMyProfileExposeGenderChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            bool exposeGender = false;
            Util.StringBuilder.GetBoolValue(ref res, ref exposeGender);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileExposeGenderChange(exposeGender);
            }
        }

        /// <summary>
        /// No payload is read; listeners are told only that the value changed.
        /// </summary>
        public void onMyProfileExposeIdpIdChange(string res)
        {
            // notify profile change
            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileExposeIdpIDChange();
            }
        }

        /// <summary>
        /// Payload: one bool, handed to OnMyProfileExposeOnlineChange.
        /// </summary>
        public void onMyProfileExposeOnlineChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            bool exposeOnline = false;
            Util.StringBuilder.GetBoolValue(ref res, ref exposeOnline);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileExposeOnlineChange(exposeOnline);
            }
        }

        /// <summary>
        /// Payload: one string; all listeners receive the same string.
        /// </summary>
        public void onMyProfileGameUserDataChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            string data = string.Empty;
            Util.StringBuilder.GetStringValue(ref res, ref data);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileGameUserDataChange(data);
            }
        }

        /// <summary>
        /// Payload: one int, cast to RENRELIADetailedProfile.RENRELIAGender for each listener
        /// without a range check.
        /// </summary>
        public void onMyProfileGenderChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            int gender = 0;
            Util.StringBuilder.GetIntValue(ref res, ref gender);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileGenderChange((RENRELIADetailedProfile.RENRELIAGender)gender);
            }
        }

        /// <summary>
        /// No payload is read; like onMyProfileExposeIdpIdChange, it only signals the change.
        /// </summary>
        public void onMyProfileIdpIdChange(string res)
        {
            // notify profile change
            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileIdpIDChange();
            }
        }

        /// <summary>
        /// No payload is read; the new image is not passed to listeners.
        /// </summary>
        public void onMyProfileImageChange(string res)
        {
            // notify profile change
            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileImageChange();
            }
        }

        /// <summary>
        /// Payload: one string, read once and shared by all listeners.
        /// </summary>
        public void onMyProfileNicknameChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            string nickname = string.Empty;
            Util.StringBuilder.GetStringValue(ref res, ref nickname);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileNicknameChange(nickname);
            }
        }

        /// <summary>
        /// Payload: one string, passed to OnMyProfilePhoneNoChange.
        /// </summary>
        public void onMyProfilePhoneNoChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            string phoneNo = string.Empty;
            Util.StringBuilder.GetStringValue(ref res, ref phoneNo);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfilePhoneNoChange(phoneNo);
            }
        }

        /// <summary>
        /// Payload: one string, passed to OnMyProfileTodayWordsChange.
        /// </summary>
        public void onMyProfileTodayWordsChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            string todayWords = string.Empty;
            Util.StringBuilder.GetStringValue(ref res, ref todayWords);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileTodayWordsChange(todayWords);
            }
        }

        /// <summary>
        /// Payload: one bool, passed to OnMyProfileUseAddressBookChange.
        /// </summary>
        public void onMyProfileUseAddressBookChange(string res)
        {
            // notify profile change
            if (RENRELIAEventListener.sChangeMyProfileListenerSet.Count == 0)
            {
                return;
            }

            bool useAddressBook = false;
            Util.StringBuilder.GetBoolValue(ref res, ref useAddressBook);

            foreach (RENRELIAMyProfile.RENRELIAChangeMyProfileListener listener in RENRELIAEventListener.sChangeMyProfileListenerSet)
            {
                listener.OnMyProfileUseAddressBookChange(useAddressBook);
            }
        }

        #endregion RENRELIAMyProfile Events


        #region Core Event


        /// <summary>
        /// Calls OnShow on every UI listener; the payload is ignored.
        /// </summary>
        public void onUiShow(string res)
        {
            // notify show
            foreach (RENRELIAUiLauncher.RENRELIAUiEventListener listener in RENRELIAEventListener.sUiEventListnerSet)
            {
                listener.OnShow();
            }
        }

        /// <summary>
        /// Calls OnHide on every UI listener; the payload is ignored.
        /// </summary>
        public void onUiHide(string res)
        {
            // notify hide
            foreach (RENRELIAUiLauncher.RENRELIAUiEventListener listener in RENRELIAEventListener.sUiEventListnerSet)
            {
                listener.OnHide();
            }
        }

        /// <summary>
        /// Calls OnClose on every UI listener; the payload is ignored.
        /// </summary>
        public void onUiClose(string res)
        {
            // notify close
            foreach (RENRELIAUiLauncher.RENRELIAUiEventListener listener in RENRELIAEventListener.sUiEventListnerSet)
            {
                listener.OnClose();
            }
        }

        /// <summary>
        /// Payload: one int, no handle. Returns before parsing when no message listener is
        /// registered; otherwise one RENRELIAMessage is built and the same instance goes to every
        /// listener.
        /// </summary>
        public void onMessageReceive(string res)
        {
            // notify message receive
            if (RENRELIAEventListener.sReceiveMessageListenerSet.Count == 0)
            {
                return;
            }

            int messageId = 0;
            Util.StringBuilder.GetIntValue(ref res, ref messageId);

            // Built once, outside the loop, so listeners share one object.
            RENRELIAMessage message = new RENRELIAMessage(messageId);
            foreach (RENRELIAMessage.RENRELIAReceiveMessageListener listener in RENRELIAEventListener.sReceiveMessageListenerSet)
            {
                listener.OnMessageReceive(message);
            }
        }

        /// <summary>
        /// Payload: message type int, send method int, sender member number long, base64 data
        /// string. Returns early with no packet listeners; otherwise the data is decoded once and
        /// every listener gets the same array.
        /// </summary>
        public void onPacketReceive(string res)
        {
            // notify packet receive
            if (RENRELIAEventListener.sReceivePacketListenerSet.Count == 0)
            {
                return;
            }

            int messageType = 0;
            int sendMethod = 0;
            long senderMemberNo = 0;
            string mdata = string.Empty;

            // Two ints, a long, then the string, each filled by ref in this fixed order.
            Util.StringBuilder.GetIntValue(ref res, ref messageType);
            Util.StringBuilder.GetIntValue(ref res, ref sendMethod);
            Util.StringBuilder.GetLongValue(ref res, ref senderMemberNo);
            Util.StringBuilder.GetStringValue(ref res, ref mdata);
            // Convert.FromBase64String throws FormatException on text that isn't valid base64; for
            // example AQID decodes to the three bytes 1, 2, 3, and an empty string gives an empty
            // array.
            byte[] data = System.Convert.FromBase64String(mdata);

            foreach (RENRELIAMessage.RENRELIAReceivePacketListener listener in RENRELIAEventListener.sReceivePacketListenerSet)
            {
                // Every listener gets the same byte array instance, so a change one listener makes
                // to it is seen by the listeners after it.
                listener.OnPacketReceive(messageType, sendMethod, senderMemberNo, data);
            }
        }

        /// <summary>
        /// Payload: pair count, then key and value strings per pair, no handle. Returns early when
        /// no push listener is registered; otherwise builds one Dictionary and hands it to every
        /// listener.
        /// </summary>
        public void onPushNotificationReceive(string res)
        {
            // notify push notification receive
            if (RENRELIAEventListener.sReceivePushNotificationListenerSet.Count == 0)
            {
                return;
            }

            Dictionary<string, string> payload = new Dictionary<string, string>();
            int payloadCount = 0;

            // A count of 2 means four strings follow: key, value, key, value.
            Util.StringBuilder.GetIntValue(ref res, ref payloadCount);

            for (int index = 0; index < payloadCount; index++)
            {
                string key = string.Empty;
                string val = string.Empty;

                Util.StringBuilder.GetStringValue(ref res, ref key);
                Util.StringBuilder.GetStringValue(ref res, ref val);

                // Dictionary.Add throws on a repeated key, so such a payload reaches no listener.
                payload.Add(key, val);
            }

            foreach (RENRELIAMessage.RENRELIAReceivePushNotificationListener listener in RENRELIAEventListener.sReceivePushNotificationListenerSet)
            {
                // Listeners share the one payload Dictionary, so changes one listener makes are
                // visible to later ones.
                listener.OnPushNotificationReceive(payload);
            }
        }
        #endregion Core Event
    }
}
