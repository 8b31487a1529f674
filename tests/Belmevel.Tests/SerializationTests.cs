/*
 * Checks that objects round-trip through XmlSerializer, via a file or a string. Only fields marked
 * XmlSerializable are written, and nested objects and ArrayList items keep their values and order.
 * Two distinct objects with equal hash codes are each written, and a class without the attribute
 * makes Serialize throw TypeNotSupportedExcep.
 */
using System;
using System.Collections;
using System.Linq;
using Talvolia.Belmevel.Serialization;
using Talvolia.Belmevel.Serialization.Exceptions;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class SerializationTests
	{
		[XmlSerializable]
		public class Part
		{
			[XmlSerializable] public string Name;
			[XmlSerializable] public int Quantity;
		}

		[XmlSerializable]
		public class Job
		{
			[XmlSerializable] public string Title;
			[XmlSerializable] public DateTime Due;
			[XmlSerializable] public Part Cover;
			[XmlSerializable] public ArrayList Parts = new ArrayList();
			/// <summary>
			/// Has no attribute, so it is not written and comes back null, as the last assertion
			/// checks.
			/// </summary>
			public string NotStored;
		}

		[Fact]
		public void ObjectGraphComesBackEqual()
		{
			Job job = new Job();
			job.Title = "Thesis";
			job.Due = new DateTime(2026, 12, 24, 15, 0, 0);
			job.Cover = new Part { Name = "Cover", Quantity = 1 };
			job.Parts.Add(new Part { Name = "Body", Quantity = 120 });
			job.Parts.Add(new Part { Name = "Tabs", Quantity = 4 });
			job.NotStored = "lost";

			string path = System.IO.Path.GetTempFileName();
			new XmlSerializer().SerializeToFile(job, new Uri(path));
			IDeserialResultSet result = new XmlSerializer().DeserialzeFromFile(new Uri(path));
			System.IO.File.Delete(path);

			// The result holds just one object, the root Job, even though the file also holds its
			// Part objects.
			Assert.Equal(1, result.Count);
			Job copy = (Job)result[0];
			Assert.Equal("Thesis", copy.Title);
			Assert.Equal(job.Due, copy.Due);
			Assert.Equal("Cover", copy.Cover.Name);
			Assert.Equal(new[] { "Body", "Tabs" }, new[] { ((Part)copy.Parts[0]).Name, ((Part)copy.Parts[1]).Name });
			Assert.Equal(120, ((Part)copy.Parts[0]).Quantity);
			Assert.Null(copy.NotStored);
		}

		// Hashed by its name alone, as a type may hash over a subset of its fields.
		[XmlSerializable]
		public class Sheet
		{
			[XmlSerializable] public string Name;
			[XmlSerializable] public int Quantity;
			/// <summary>
			/// Both sheets below are named Body, so they share a hash code while their quantities
			/// differ.
			/// </summary>
			public override int GetHashCode() { return Name.GetHashCode(); }
		}

		[Fact]
		public void DistinctObjectsWithEqualHashCodesAreEachWritten()
		{
			Job job = new Job();
			job.Parts.Add(new Sheet { Name = "Body", Quantity = 120 });
			job.Parts.Add(new Sheet { Name = "Body", Quantity = 4 });

			Job copy = (Job)new XmlSerializer().Deserialize(new XmlSerializer().Serialize(job).ToString())[0];

			// Getting back 120 and then 4 shows that the second sheet was not merged into the
			// first.
			Assert.Equal(new[] { 120, 4 }, copy.Parts.Cast<Sheet>().Select(sheet => sheet.Quantity).ToArray());
		}

		public class Unmarked
		{
			public string Name;
		}

		[Fact]
		public void TypeWithoutTheAttributeIsRefused()
		{
			Assert.Throws<TypeNotSupportedExcep>(() => new XmlSerializer().Serialize(new Unmarked()));
		}
	}
}
