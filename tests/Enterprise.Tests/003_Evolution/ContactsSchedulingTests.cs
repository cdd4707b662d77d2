using System;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.SqlClient;
using System.Linq;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Appointments: the history text written when one is changed, the checks on its attendees and
	/// the time slots it snaps to. The context holds the objects; no connection is opened.
	/// </summary>
	public class ContactsSchedulingTests
	{
		/// <summary>
		/// An entity's DataContext opens its container's connection, so the store connection here
		/// opens without a server (any query would fail on it), and lazy loading is off.
		/// </summary>
		static CallatorContainer NewContext()
		{
			var workspace = new MetadataWorkspace(new[] { "res://Evolution.API/Callator.csdl", "res://Evolution.API/Callator.ssdl", "res://Evolution.API/Callator.msl" },
				new[] { typeof(CallatorContainer).Assembly });
			var ctx = new CallatorContainer(new EntityConnection(workspace, new NoServerConnection { ConnectionString = "Data Source=none" }));
			ctx.ContextOptions.LazyLoadingEnabled = false;
			return ctx;
		}

		class NoServerConnection : DbConnection
		{
			ConnectionState state = ConnectionState.Closed;
			public override string ConnectionString { get; set; }
			public override string Database { get { return "Callator"; } }
			public override string DataSource { get { return "none"; } }
			public override string ServerVersion { get { return "10.00.0000"; } }
			public override ConnectionState State { get { return state; } }
			protected override DbProviderFactory DbProviderFactory { get { return SqlClientFactory.Instance; } }
			public override void Open() { state = ConnectionState.Open; }
			public override void Close() { state = ConnectionState.Closed; }
			public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
			protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
			protected override DbCommand CreateDbCommand() { throw new NotSupportedException("no database"); }
		}

		static Appointment NewAppointment(AppointmentStatuses Status)
		{
			return new Appointment { ID = Guid.NewGuid(), Subject = "Cleaning", Location = "Room 2", CategoryID = Guid.NewGuid(), Status = Status,
				From = new DateTime(2020, 3, 2, 9, 0, 0), To = new DateTime(2020, 3, 2, 10, 0, 0) };
		}

		[Fact]
		public void HistoryOfAChangedAppointmentNamesItsNewAttendeeAndTheOldAndNewSubject()
		{
			using (var ctx = NewContext())
			{
				var schedule = Schedule.CreateSchedule(Guid.NewGuid(), DateTime.UtcNow, Guid.NewGuid(), "Dr Lee", false);
				ctx.AttachTo("Schedules", schedule);
				var appointment = NewAppointment(AppointmentStatuses.Confirmed);
				ctx.AttachTo("Appointments", appointment);
				appointment._Updating = false;

				appointment.Subject = "Check-up";
				AppointmentAttendee.CreateAppointmentAttendee(appointment, schedule.ID);
				Assert.Equal(UpdateResults.Successfull, appointment.Saved());

				var history = ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Select(e => e.Entity).OfType<History>().Single();
				Assert.Equal(appointment.ID, history.ItemID);
				Assert.Equal("Changed Subject from \"Cleaning\" to \"Check-up\"\r\nDr Lee was added", history.Description);
			}
		}

		[Fact]
		public void HistoryOfMovedTimesGivesTheOldAndNewRangeOnOneLine()
		{
			using (var ctx = NewContext())
			{
				var appointment = NewAppointment(AppointmentStatuses.Tentative);
				ctx.AttachTo("Appointments", appointment);
				appointment._Updating = false;

				appointment.To = new DateTime(2020, 3, 2, 10, 30, 0);
				appointment.Saved();

				var history = ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Select(e => e.Entity).OfType<History>().Single();
				Assert.Equal("Changed from-to times from 2020-03-02 09:00-2020-03-02 10:00 to 2020-03-02 09:00-2020-03-02 10:30", history.Description);
			}
		}

		[Fact]
		public void AttendeeTimesAreCheckedOnlyOnceTheAppointmentIsPastTentative()
		{
			var appointment = NewAppointment(AppointmentStatuses.Tentative);
			// Ends an hour after the appointment does.
			var attendee = new AppointmentAttendee { ScheduleID = Guid.NewGuid(), From = appointment.From, To = appointment.To.Value.AddHours(1) };
			attendee.Appointment = appointment;
			Assert.Equal(ValidationResults.Valid, attendee.Saving());

			appointment.Status = AppointmentStatuses.Confirmed;
			Assert.Equal(ValidationResults.Invalid, attendee.Saving());
			attendee.To = appointment.To;
			Assert.Equal(ValidationResults.Valid, attendee.Saving());

			// Without a schedule the attendee is refused at any status.
			attendee.ScheduleID = Guid.Empty;
			appointment.Status = AppointmentStatuses.Tentative;
			Assert.Equal(ValidationResults.Invalid, attendee.Saving());
		}

		[Fact]
		public void SlotsSnapToTheNearestTenMinutesOffTheFiveMinuteMarks()
		{
			Assert.Equal(new DateTime(2020, 1, 1, 9, 10, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 13, 0)));
			Assert.Equal(new DateTime(2020, 1, 1, 9, 20, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 17, 0)));
			Assert.Equal(new DateTime(2020, 1, 1, 10, 0, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 58, 0)));
			Assert.Equal(new DateTime(2020, 1, 1, 9, 15, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 15, 0)));
		}
	}
}
