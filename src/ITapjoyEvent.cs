/*
 * Callbacks an event receiver implements: send success or failure, content ready, appearing,
 * disappearing and a requested action, each passed its TapjoyEvent.
 */
using UnityEngine;

public interface ITapjoyEvent {
	
	void SendEventSucceeded(TapjoyEvent tapjoyEvent, bool contentIsAvailable);
	void SendEventFailed(TapjoyEvent tapjoyEvent, string error);
	
	void ContentIsReady(TapjoyEvent tapjoyEvent, int status);
	void ContentDidAppear(TapjoyEvent tapjoyEvent);
	void ContentDidDisappear(TapjoyEvent tapjoyEvent);
	
	void DidRequestAction(TapjoyEvent tapjoyEvent, TapjoyEventRequest tapjoyEventRequest);
}
