/*
 * Callbacks for looking up member numbers by Kakao ID and the reverse. The first method's name
 * starts in lowercase, so implementers must match it exactly.
 */
using System.Collections.Generic;

public class RENRELIAKakao {
	public interface RENRELIAQueryRENRELIAMemberNosCB {
		void onRENRELIAMemberNosReceive(Dictionary<string, long> kakaoIdToMemberNoMap, RENRELIAResult result);
	}

	public interface RENRELIAQueryKakaoIDsCB {
		void OnKakaoIDsReceive(Dictionary<long, string> memberNoToKakaoIdMap, RENRELIAResult result);
	}
}
