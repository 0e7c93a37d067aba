/*
 * Contract for a listener that is handed an Event through EventOccurred.
 */
using System.Xml.Serialization;



public interface EventListener {
	void EventOccurred(Event eventOccurred);
}
