/*
 * Carries the editable fields of a ServiceauftragDto as an immutable record. FromDto reads them
 * from a DTO, and ApplyToDto writes them back onto a DTO in place.
 */
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertrag;
using System.Text.Json.Serialization;

namespace Alnolin.Fib4.Shared
{
	/// <summary>Minimale Datenmenge für eine Änderung des Serviceauftrages.</summary>
	public record ServiceauftragAenderung(
		decimal ID,
		string Grund,
		decimal Betreuer,
		DateTime Erledigungstermin,
		bool NurInfo,
		bool Rueckmail,
		bool MailUerberfaellig,
		string Bemerkung,
		string Zwischenstand,
		string Erledigung
	)
	{
		/// <summary>
		/// Null Grund, Bemerkung, Zwischenstand and Erledigung become empty strings, so the record
		/// never holds null in those four fields.
		/// </summary>
		public static ServiceauftragAenderung FromDto(ServiceauftragDto dto)
		{
			return new ServiceauftragAenderung(
				dto.ID,
				dto.Grund ?? "",
				dto.Betreuer,
				dto.Erledigungstermin,
				dto.NurInfo,
				dto.Rueckmail,
				dto.MailUerberfaellig,
				dto.Bemerkung ?? "",
				dto.Zwischenstand ?? "",
				dto.Erledigung ?? ""
			);
		}

		/// <summary>
		/// ID is neither compared nor copied, so the target keeps its own ID even if it differs
		/// from this record's.
		/// </summary>
		public void ApplyToDto(ServiceauftragDto dto)
		{
			dto.Grund = Grund;
			dto.Betreuer = Betreuer;
			dto.Erledigungstermin = Erledigungstermin;
			dto.NurInfo = NurInfo;
			dto.Rueckmail = Rueckmail;
			dto.MailUerberfaellig = MailUerberfaellig;
			dto.Bemerkung = Bemerkung;
			dto.Zwischenstand = Zwischenstand;
			dto.Erledigung = Erledigung;
		}
	}
}
