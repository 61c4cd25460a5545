/*
 * Defines outcome values for table creation and the kinds of table-change notification.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

namespace SQLite {
	public enum CreateTableResult {
		Created,
		Migrated,
	}

	public enum NotifyTableChangedAction {
		Insert,
		Update,
		Delete,
	}
}
