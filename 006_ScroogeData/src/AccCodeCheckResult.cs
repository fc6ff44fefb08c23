/*
 * Account code check outcomes; zero means OK, negatives mark failures.
 */
using Lime.Protocol;

namespace Scrooge.Data {
	public enum AccCodeCheckResult {
		OK = 0,
		InvBankCode = -1,
		InvAccCode = -2,
		InvKey = -3
	}
} // namespace Scrooge.Data
