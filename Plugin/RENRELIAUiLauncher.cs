using UnityEngine;
using System;
using System.Collections.Generic;
using EVDANO.Renrelia;

/**
 * @if ENGLISH
 * @brief Class for launching the UI contained in RENRELIA.<br/>
 * After creating the instance of RENRELIAUri class using the variables contained in the inner class RENRELIAUiUri.RENRELIAUiUriAction, passes the RENRELIAUri instance to Launch() method to call the UI.
 * @else
 * @brief HSP에 포함된 UI를 실행시키기 위한 Class<br/>
 * 내부 클래스인 RENRELIAUiUri.RENRELIAUiUriAction 에 포함된 변수를 이용해 RENRELIAUri 클래스의 인스턴스를 생성한 후, Launch() method 를 이용하여 실행시킨다.
 */
public class RENRELIAUiLauncher {

	/**
	 * @private
	 */
	public RENRELIAUiLauncher() { }

	/**
	 * @private
	 */
	private static RENRELIAUiLauncher sInstance = null;
	
	/**
	 * @if ENGLISH
	 * @brief Gets an inherent instance of RENRELIAUiLauncher class
	 * @return an instance of RENRELIAUiLauncher class
	 * @else
	 * @brief RenreliaUiLauncher class의 고유 인스턴스 획득
	 * @return RenreliaUiLauncher class의 인스턴스
	 */
	public static RENRELIAUiLauncher GetInstance(){
		// Created on first call, with no locking. The public constructor can still make other
		// instances, and all of them reach the same static Java methods.
		if (sInstance == null) {
			sInstance = new RENRELIAUiLauncher ();
		}
		return sInstance;
	}
	
	/**
	 * @if ENGLISH
	 * @brief Start the UI corresponding to RENRELIAUri.
	 * @param uiUri Args for UI Launch.
	 * @return Success of UI launch
	 * @else
	 * @brief RenreliaUri 에 대한 UI를 실행한다
	 * @param uiUri UI 실행에 필요한 인자들
	 * @return UI 실행 성공 여부
	 */
	public bool Launch(RENRELIAUiUri uiUri){
		// A null Uri returns false without any Java call.
		if(uiUri == null){
			return false;
		}
		// Only the native instance number crosses to Java, so parameters must already be set on
		// that native object through SetParameter.
		return renreliaUilaunch (uiUri.uiUriNum);
	}

	/**
	 * @if ENGLISH
	 * @brief Gets a RENRELIAUri corresponding to the currently launched UI.
	 * @return a RENRELIAUri class instance of the currently launched UI
	 * @else
	 * @brief 현재 실행중인 UI에 대응되는 RenreliaUri를 획득한다.
	 * @return 현재 실행중인 UI에 해당하는 RENRELIAUri class 인스턴스
	 */
	public RENRELIAUiUri GetCurrentView(){
		// Wraps the number in a new RENRELIAUiUri that opens its own Java class handle. Disposing
		// it also releases the native object with that number.
		return new RENRELIAUiUri (renreliaUiGetCurrentView ());
	}
	
	/**
	 * @if ENGLISH
	 * @brief Disappears all the UI screens.
	 * @else
	 * @brief 실행중인 모든 UI를 없앤다.
	 */
	public void CloseAllView(){
		renreliaUiCloseAllView ();
	}
	
	/**
	 * @if ENGLISH
	 * @brief Checks if there is a launching UI.
	 * @return Success of UI launch
	 * @else
	 * @brief 실행중인 UI가 있는지 확인한다.
	 * @return UI 실행 성공 여부
	 */
	public bool IsShow() {
		return renreliaIsUiShow ();
	}

	/**
	 * @if ENGLISH
	 * @brief Adds a UI event listener.
	 * @param listener RENRELIAUiEventListener created and passed before by the user
	 * @else
	 * @brief  UI 이벤트 리스너를 추가합니다.
	 * @param listener 이전에 사용자가 생성해서 넘겨준 RENRELIAUiEventListener
	 */
	public void AddUiEventListener(RENRELIAUiLauncher.RENRELIAUiEventListener listener) {
		// Listeners are kept in a static set on RENRELIAEventListener, so registrations outlive
		// this launcher instance.
		EVDANO.Renrelia.RENRELIAEventListener.sUiEventListnerSet.Add (listener);
	}

	/**
	 * @if ENGLISH
	 * @brief Removes the binding between the RENRELIAUiEventListener and all the events.
	 * @param listener RENRELIAUiEventListener whose binding status is to be removed
	 * @else
	 * @brief  RENRELIAUiEventListener를 통해 받았던 모든 이벤트에 대한 binding을 제거합니다.
	 * @param 이전에 사용자가 생성해서 넘겨준 RENRELIAUiEventListener
	 */
	public void RemoveUiEventListener(RENRELIAUiLauncher.RENRELIAUiEventListener listener) {
		// Removing a listener that was never added does nothing.
		if (EVDANO.Renrelia.RENRELIAEventListener.sUiEventListnerSet.Contains (listener)) {
			EVDANO.Renrelia.RENRELIAEventListener.sUiEventListnerSet.Remove (listener);
		}
	}
	
	/**
	 * @if ENGLISH
	 * @brief Android Plugin Interface for UI Launch
	 * @param uiUriNum RENRELIAUiUri instance number from RENRELIAUiUri.CreateRENRELIAUiUri()
	 * @return Success of UI Launch
	 * @else
	 * @brief UI 실행을 위한 안드로이드 플러그인 인터페이스
	 * @param uiUriNum RENRELIAUiUri.CreateRENRELIAUiUri()로부터 받은 RENRELIAUiUri 인스턴스 번호
	 * @return UI 실행 성공 여부
	 */
	private bool renreliaUilaunch(int uiUriNum){
		// Each helper opens the UI Java class, makes one static call and disposes the handle, so
		// no Java reference is held between calls.
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UI_CLASS_NAME))
				return renreliaAndroidClass.CallStatic<bool>("renreliaUilaunch", uiUriNum);
	}

	/**
	 * @if ENGLISH
	 * @brief Android Plugin Interface for getting the currently launched UI
	 * @return an instance number of RENRELIAUiUri for the currently launched UI
	 * @else
	 * @brief 현재 실행중인 UI 획득을 위한 안드로이드 플러그인 인터페이스
	 * @return 현재 실행중인 UI에 대한 RenreliaUiUri 인스턴스 번호
	 */
	private int renreliaUiGetCurrentView(){
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UI_CLASS_NAME))
				return renreliaAndroidClass.CallStatic<int>("renreliaUiGetCurrentView");
	}

	/**
	 * @if ENGLISH
	 * @brief Android plugin interface for making UIs disappear
	 * @else
	 * @brief UI를 사라지게 만들기 위한 안드로이드 플러그인 인터페이스
	 */
	private void renreliaUiCloseAllView(){
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UI_CLASS_NAME))
				renreliaAndroidClass.CallStatic("renreliaUiCloseAllView");
	}
	
	/**
	 * @if ENGLISH
	 * @brief Android Plugin Interface for checking the UI launch status
	 * @return Whether or not the UI is being launched
	 * @else
	 * @brief UI 실행 여부 확인을 위한 안드로이드 플러그인 인터페이스
	 * @return UI 실행 유무
	 */
	private bool renreliaIsUiShow(){
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UI_CLASS_NAME))
				return renreliaAndroidClass.CallStatic<bool>("renreliaIsUiShow");
	}

	/**
	 * @if ENGLISH
	 * @brief Interface for receiving RENRELIA UI events
	 * @else
	 * @brief Renrelia UI의 이벤트를 받을 수 있는 인터페이스
	 */
	public interface RENRELIAUiEventListener {
		/**
		 * @if ENGLISH
		 * @brief UI Show event
		 * @else
		 * @brief UI 보여짐 이벤트
		 */
		void OnShow ();

		/**
		 * @if ENGLISH
		 * @brief UI Hide event
		 * @else
		 * @brief UI 숨겨짐 이벤트
		 */
		void OnHide ();

		/**
		 * @if ENGLISH
		 * @brief UI Close event
		 * @else
		 * @brief UI 닫힘 이벤트
		 */
		void OnClose ();
	}
}
