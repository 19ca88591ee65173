/*
 * Turns service Employee records into EmployeeModel-derived models whose fields are set through
 * their DataValue properties. T must have a parameterless constructor, because each model is
 * created fresh with new T() before its fields are filled.
 */
using System;
using System.Linq;
using MVVM.Framework;
using Northwind.Common.NwSvc;

namespace Northwind.Common {
	internal static class EmployeeModelAssembler<T> where T : EmployeeModel,
		new() {
		/// <summary>
		/// The source array is left as it was; an empty array gives an empty collection.
		/// </summary>
		internal static SmartObservableCollection<T> AssembleContracts(Employee[] froms) {
			var toCollection = new SmartObservableCollection<T>();
			foreach (var from in froms) {
				toCollection.Add(AssembleContract(from));
			}
			return toCollection;
		}

		internal static T AssembleContract(Employee from) {
			var to = new T();
			to.EmployeeId.DataValue = from.EmployeeId;
			to.LastName.DataValue = from.LastName;
			to.FirstName.DataValue = from.FirstName;
			to.Title.DataValue = from.Title;
			to.TitleOfCourtesy.DataValue = from.TitleOfCourtesy;
			to.BirthDate.DataValue = from.BirthDate;
			to.HireDate.DataValue = from.HireDate;
			to.Address.DataValue = from.Address;
			to.City.DataValue = from.City;
			to.Region.DataValue = from.Region;
			to.PostalCode.DataValue = from.PostalCode;
			to.Country.DataValue = from.Country;
			to.HomePhone.DataValue = from.HomePhone;
			to.Extension.DataValue = from.Extension;
			// When Photo is null the model's Photo keeps whatever default new T() gave it.
			if (from.Photo != null) {
				to.Photo.DataValue = from.Photo.ToArray();
			}
			to.Notes.DataValue = from.Notes;
			to.ReportsTo.DataValue = from.ReportsTo;
			// Built from the raw names, e.g. LastName "Davolio" and FirstName "Nancy" give
			// "Davolio, Nancy". A null name formats as empty, giving ", Nancy".
			to.FullName.DataValue = string.Format("{0}, {1}", from.LastName, from.FirstName);
			return to;
		}
	}
}
