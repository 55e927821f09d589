/*
 * Collects search hits by type. AddRange distributes AgentaDto items into seven typed lists, Sort
 * orders each list, and Count, All and the EntityTypes indexer read them back. Update swaps in a
 * newer version of an item already present. Search text, the Begrenzt flag, system message,
 * parallel string arrays, person lookups and tags travel alongside as plain properties.
 */
using Alnolin.Agenta;
using Alnolin.Agenta.Shared;
using Alnolin.Agenta.Vertrag;

namespace Alnolin.Fib4.Shared
{
	public class Suchergebnis
	{
		public string Suchtext { get; set; }
		public bool Begrenzt { get; set; }
		public string SystemNachricht { get; set; }
		public string[] Namen { get; set; }
		public string[] Nummern { get; set; }
		public string[] PoliceNummern { get; set; }
		public string[] SpartenNamen { get; set; }
		public string[] DatumSparte { get; set; }
		public string[] DatumPolice { get; set; }

		/// <summary>
		/// Items matching none of the seven types are dropped silently. Because the checks run in
		/// order, an item matching several types lands only in the first matching list.
		/// </summary>
		public void AddRange(IEnumerable<AgentaDto> list)
		{
			foreach (var item in list)
			{
				if (item is VertragsDto v)
					Vertraege.Add(v);
				else if (item is Agenta.Kunde.KundenDto k)
					Kunden.Add(k);
				else if (item is MitarbeiterDto m)
					Mitarbeiter.Add(m);
				else if (item is BueroDto b)
					Bueros.Add(b);
				else if (item is GesellschaftsDto g)
					Gesellschaften.Add(g);
				else if (item is Fib4ProduktDto p)
					Produkte.Add(p);
				else if (item is ImmobilienDto i)
					Immobilien.Add(i);
			}
		}
		/// <summary>
		/// Forwards each list to the single-list overload in argument order; with no arguments
		/// nothing is added.
		/// </summary>
		public void AddRange(params IEnumerable<AgentaDto>[] lists)
		{
			foreach (var list in lists)
				AddRange(list);
		}
		/// <summary>
		/// Each list uses its element type's default comparer, so List.Sort throws
		/// InvalidOperationException if a DTO type offers no ordering.
		/// </summary>
		public void Sort()
		{
			Vertraege.Sort();
			Kunden.Sort();
			Mitarbeiter.Sort();
			Bueros.Sort();
			Gesellschaften.Sort();
			Produkte.Sort();
			Immobilien.Sort();
		}
		public int Count => Vertraege.Count + Kunden.Count + Mitarbeiter.Count +
			Bueros.Count + Gesellschaften.Count + Produkte.Count + Immobilien.Count;

		/// <summary>
		/// Kunde_Haushalt and Kunde_Firma filter Kunden lazily by subtype, so a KundenDto of any
		/// other subtype appears under neither. Any other enum value throws.
		/// </summary>
		public IEnumerable<AgentaDto> this[EntityTypes t] => t switch
		{
			EntityTypes.Vertrag => Vertraege,
			EntityTypes.Mitarbeiter => Mitarbeiter,
			EntityTypes.Kunde_Haushalt => Kunden.Where(k => k is Agenta.Kunde.HaushaltsDto),
			EntityTypes.Kunde_Firma => Kunden.Where(k => k is Agenta.Kunde.FirmenDto),
			EntityTypes.Buero => Bueros,
			EntityTypes.Gesellschaft => Gesellschaften,
			EntityTypes.Produkt => Produkte,
			EntityTypes.Immobilie => Immobilien,
			_ => throw new Exception($"Unbekannter Typ {t}")
		};

		/// <summary>
		/// Builds a new list on each read, so adding to it leaves the typed lists unchanged;
		/// Mitarbeiter come before Kunden here.
		/// </summary>
		public List<AgentaDto> All => [.. Vertraege, .. Mitarbeiter, .. Kunden, .. Bueros, .. Gesellschaften, .. Produkte, .. Immobilien];

		/// <summary>
		/// GespraechsprotokollDto is accepted and ignored, while any other type outside the seven
		/// lists throws.
		/// </summary>
		public void Update(AgentaDto dto)
		{
			if (dto is VertragsDto v)
				UpdateItem(Vertraege, v);
			else if (dto is MitarbeiterDto m)
				UpdateItem(Mitarbeiter, m);
			else if (dto is Agenta.Kunde.KundenDto k)
				UpdateItem(Kunden, k);
			else if (dto is BueroDto b)
				UpdateItem(Bueros, b);
			else if (dto is Fib4ProduktDto p)
				UpdateItem(Produkte, p);
			else if (dto is GesellschaftsDto g)
				UpdateItem(Gesellschaften, g);
			else if (dto is ImmobilienDto i)
				UpdateItem(Immobilien, i);
			else if (dto is GespraechsprotokollDto)
				return;
			else
				throw new Exception($"Unbekannter Typ {dto.GetType()}");
		}
		private static void UpdateItem<T>(List<T> list, T item) where T : AgentaDto
		{
			// Replaces only the first element for which IsSame holds; without a match nothing is
			// added, so Update never grows a list.
			int index = list.FindIndex(a => a.IsSame(item));
			if (index >= 0)
				list[index] = item;
		}

		public List<VertragsDto> Vertraege { get; set; } = [];
		public List<Agenta.Kunde.KundenDto> Kunden { get; set; } = [];
		public List<MitarbeiterDto> Mitarbeiter { get; set; } = [];
		public List<BueroDto> Bueros { get; set; } = [];
		public List<GesellschaftsDto> Gesellschaften { get; set; } = [];
		public List<Fib4ProduktDto> Produkte { get; set; } = [];
		public List<ImmobilienDto> Immobilien { get; set; } = [];

		public List<PersonenLookupDto> Personen { get; set; } = [];
		public Dictionary<decimal, List<decimal>> PersonenIdsJeKunde { get; set; } = [];

		public Dictionary<string, string> Tags { get; set; } = [];
	}
}
