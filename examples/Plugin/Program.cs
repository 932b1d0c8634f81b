// Plays the host: Unity (a GameObject with the plug-in's controller) and the native layer (its stand-in's
// answers), then starts the plug-in and logs a game in, as a game does.
using System;
using com.evlerel.renrelia.unity;
using UnityEngine;

new GameObject("RENRELIA").AddComponent<RENRELIAUnityPluginController>();

RenreliaNative.Answer("renreliaInit", args => true);
RenreliaNative.Answer("renreliaGetState", args => (int)RENRELIACore.RENRELIAState.RENRELIA_STATE_ONLINE);
RenreliaNative.Answer("renreliaAutoLogin", args =>
{
    RenreliaNative.Send(RenreliaNative.PluginObjectName, "onLogin", args[1], true,
        (int)RENRELIACore.RENRELIALoginType.GUEST, 100200300L, "ticket-7f3a", "LOGINSERVICE", 0, 0, "");
    return null;
});

RENRELIACore.CreateInstance();
RENRELIACore.GetInstance().Login(false, new LoginCallback());
Console.WriteLine("Member no: {0}, ticket: {1}", RENRELIACore.GetInstance().GetMemberNo(), RENRELIACore.GetInstance().GetTicket());

class LoginCallback : RENRELIACore.RENRELIALoginCB
{
    public void OnLogin(RENRELIAResult result, bool isPlayable)
    {
        Console.WriteLine("OnLogin: success {0}, code {1}, playable {2}, logged in {3}",
            result.IsSuccess(), result.GetCode(), isPlayable, RENRELIACore.IsLoggedIn);
    }
}
