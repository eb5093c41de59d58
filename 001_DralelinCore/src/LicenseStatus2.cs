/*
 * Timestamped license status fields. None of them has a DataMember attribute, so with DataContract
 * on the class the serializer leaves them out.
 */
using System;
using System.Runtime.Serialization;
using Dralelin.Core;

namespace Dralelin.Core
{
	[DataContract]
	public class LicenseStatus2 : BaseStatusTimeStampEntity
	{
		public uint NumberOfObjectID {get;set;}
		public DateTime? ActivationDate {get;set;}
		public DateTime? ExpirationDate {get;set;}
		public uint ObjectSerialOwner {get;set;}
		public UInt16 ObjectType {get;set;}
		public UInt16 ProductId {get;set;}
		public UInt16 FamilyId {get;set;}
		public UInt16 Option {get;set;}
		public byte ObjectRecord {get;set;}
		public byte ObjectCommand {get;set;}
	}
}
