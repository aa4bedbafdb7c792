// Stand-in for the Google Analytics plugin's event hit builder.
public class EventHitBuilder {

	internal string category;
	internal string action;

	public EventHitBuilder SetEventCategory (string eventCategory) {
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction (string eventAction) {
		action = eventAction;
		return this;
	}
}
