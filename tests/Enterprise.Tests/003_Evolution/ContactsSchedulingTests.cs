/*
 * Checks appointments in a container from Detached.NewContext, which opens no database. The
 * history cases attach entities, change them and call Saved, then find the one History entity
 * among the context's Added state entries and compare its Description. The other cases call Saving
 * on an attendee at different appointment statuses, and check how ReturnAppointmentSlot rounds
 * times.
 */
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
		/// Every case starts from this fixed appointment: "Cleaning" in "Room 2", 9:00 to 10:00 on
		/// 2 March 2020. The expected history strings below quote these values, so changing them
		/// means changing those strings too.
		/// </summary>
		static Appointment NewAppointment(AppointmentStatuses Status)
		{
			return new Appointment { ID = Guid.NewGuid(), Subject = "Cleaning", Location = "Room 2", CategoryID = Guid.NewGuid(), Status = Status,
				From = new DateTime(2020, 3, 2, 9, 0, 0), To = new DateTime(2020, 3, 2, 10, 0, 0) };
		}

		[Fact]
		public void HistoryOfAChangedAppointmentNamesItsNewAttendeeAndTheOldAndNewSubject()
		{
			using (var ctx = Detached.NewContext())
			{
				// The expected history line "Dr Lee was added" uses the name passed here, which
				// shows that the attendee is reported by its schedule's name.
				var schedule = Schedule.CreateSchedule(Guid.NewGuid(), DateTime.UtcNow, Guid.NewGuid(), "Dr Lee", false);
				ctx.AttachTo("Schedules", schedule);
				var appointment = NewAppointment(AppointmentStatuses.Confirmed);
				ctx.AttachTo("Appointments", appointment);
				appointment._Updating = false;

				appointment.Subject = "Check-up";
				AppointmentAttendee.CreateAppointmentAttendee(appointment, schedule.ID);
				// Single below fails if Saved added no History entity or more than one, so this
				// one save writes exactly one record, whatever it changed.
				Assert.Equal(UpdateResults.Successfull, appointment.Saved());

				var history = ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Added).Select(e => e.Entity).OfType<History>().Single();
				Assert.Equal(appointment.ID, history.ItemID);
				// Both changes go in one Description, joined by CRLF: the subject change first,
				// with its old and new text quoted, then the new attendee.
				Assert.Equal("Changed Subject from \"Cleaning\" to \"Check-up\"\r\nDr Lee was added", history.Description);
			}
		}

		[Fact]
		public void HistoryOfMovedTimesGivesTheOldAndNewRangeOnOneLine()
		{
			using (var ctx = Detached.NewContext())
			{
				var appointment = NewAppointment(AppointmentStatuses.Tentative);
				ctx.AttachTo("Appointments", appointment);
				appointment._Updating = false;

				// Only To moves, by 30 minutes. Both ranges still appear in full, each as
				// yyyy-MM-dd HH:mm-yyyy-MM-dd HH:mm, even though From stays at 9:00.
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
			// While the appointment is Tentative, an attendee ending at 11:00, an hour after the
			// appointment, still passes.
			Assert.Equal(ValidationResults.Valid, attendee.Saving());

			appointment.Status = AppointmentStatuses.Confirmed;
			// The same attendee fails once the appointment is Confirmed. Moving its To back to the
			// appointment's end makes it pass again.
			Assert.Equal(ValidationResults.Invalid, attendee.Saving());
			attendee.To = appointment.To;
			Assert.Equal(ValidationResults.Valid, attendee.Saving());

			// Without a schedule the attendee is refused at any status.
			attendee.ScheduleID = Guid.Empty;
			appointment.Status = AppointmentStatuses.Tentative;
			// Status goes back to Tentative, so the refusal here comes only from the empty
			// ScheduleID.
			Assert.Equal(ValidationResults.Invalid, attendee.Saving());
		}

		[Fact]
		public void SlotsSnapToTheNearestTenMinutesOffTheFiveMinuteMarks()
		{
			// 9:13 goes down to 9:10, 9:17 goes up to 9:20, and 9:58 crosses the hour to 10:00. A
			// time on a five-minute mark, such as 9:15, stays as it is.
			Assert.Equal(new DateTime(2020, 1, 1, 9, 10, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 13, 0)));
			Assert.Equal(new DateTime(2020, 1, 1, 9, 20, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 17, 0)));
			Assert.Equal(new DateTime(2020, 1, 1, 10, 0, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 58, 0)));
			Assert.Equal(new DateTime(2020, 1, 1, 9, 15, 0), Appointment.ReturnAppointmentSlot(new DateTime(2020, 1, 1, 9, 15, 0)));
		}
	}
}
