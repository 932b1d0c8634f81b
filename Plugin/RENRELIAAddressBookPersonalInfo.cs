/// <summary>
/// Read-only pair of a contact name and phone number, set once by the constructor.
/// </summary>
public class RENRELIAAddressBookPersonalInfo {
	private string name;
	private string phoneNo;
	public RENRELIAAddressBookPersonalInfo (string name, string phoneNo) {
		this.name = name;
		this.phoneNo = phoneNo;
	}
	public string GetName(){
		return name;
	}
	public string GetPhoneNo(){
		return phoneNo;
	}
}
