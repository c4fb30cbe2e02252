/*
 * Exercises the account entity of the web services library against an address-book data file in a
 * temporary data root, through the in-process message board. The constructor prepares that root
 * before every test: it copies the common routing catalog from the test output, points
 * AddressBook.DataFile at a file in the root, and sets company metadata whose Name allows 10
 * characters. Helper methods build account creates with one nested phone and run changes as a
 * single transaction list. Results come back one per change, in the order the changes were given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using Backend.Tests.SageBase;
using Sage.Messaging;
using Sage.MINOVIO.WebServices.BusinessLogic;
using Sage.MINOVIO.WebServices.DataObjects;
using Sage.MINOVIO.WebServices.Framework;
using Xunit;

namespace Backend.Tests.Minovio
{
	/// <summary>
	/// The account entity of the MINOVIO web services against the address-book stand-in, over the
	/// message board in this process (routing catalogs copied beside the tests).
	/// </summary>
	[Collection("Sage.DataRoot")]
	public class MinovioTests
	{
		/// <summary>
		/// Path of the address-book data file. The log that some tests read is the same path with a
		/// .log extension.
		/// </summary>
		readonly string _dataFile;

		public MinovioTests()
		{
			var root = DataRoot.Create();
			var catalogs = Path.Combine(root, "SharedConfig", "Solvinor Office", "9.5", "Shared", "Config", "RoutingCatalogs", "Common");
			Directory.CreateDirectory(catalogs);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SharedConfig", "Solvinor Office", "9.5", "Shared", "Config", "RoutingCatalogs", "Common", "CommonMessageTargets.xml"),
				Path.Combine(catalogs, "CommonMessageTargets.xml"));
			_dataFile = Path.Combine(root, "AddressBook.xml");
			Environment.SetEnvironmentVariable("AddressBook.DataFile", _dataFile);
			// MaxLength 10 is what cuts "Example Trading Ltd" down to "Example Tr" in the first
			// test.
			MetaData.CompanyAndPersonMetaData = "<MetaData><Company><Name MaxLength=\"10\" Description=\"Name\" /></Company></MetaData>";
		}

		/// <summary>
		/// Tests create a new entity for each step with the same login and entity name, and read
		/// back what earlier steps stored.
		/// </summary>
		static Entity Account()
		{
			return new EntityFactory().Create("admin", "secret", "Demo", "Account");
		}

		/// <summary>
		/// Builds an account Create change whose foreign id is F- plus the name. It holds a phones
		/// change with one Business phone. Nested changes sit in ChangeList as lists of DataChange.
		/// </summary>
		static DataChange CreateChange(string name)
		{
			var phone = new DataChange("phone", ERPTransactionActionEnum.Add);
			phone.ChangeList["type"] = "Business";
			phone.ChangeList["areacode"] = "604";
			phone.ChangeList["number"] = "555-1234";
			var phones = new DataChange("phones", ERPTransactionActionEnum.Add);
			phones.ChangeList["phone"] = new List<DataChange> { phone };

			var create = new DataChange("account", ERPTransactionActionEnum.Create);
			create.ChangeList[SageStoDataWrapper.CHANGES_FOREIGNID] = "F-" + name;
			create.ChangeList["Name"] = name;
			create.ChangeList["Currency"] = "CAD";
			create.ChangeList["phones"] = new List<DataChange> { phones };
			return create;
		}

		/// <summary>
		/// All given changes go into one transaction list, and ExecuteTransactions returns one
		/// result for each of them.
		/// </summary>
		static ERPTransactionResult[] Execute(Entity entity, params DataChange[] changes)
		{
			var list = new TransactionList();
			list.TransactionsList.AddRange(changes);
			return entity.ExecuteTransactions(list);
		}

		[Fact]
		public void CreatedAccountComesBackFromGetChangesWithItsPhoneAndTruncatedName()
		{
			var results = Execute(Account(), CreateChange("Example Trading Ltd"));

			var result = Assert.Single(results);
			Assert.Equal(ERPTransactionStatusEnum.Success, result.Status);
			// The stored account gets ERP id 1. Its phone's sub-result id joins that id and the
			// phone type, giving 1-Business.
			Assert.Equal("1", result.ERPID);
			Assert.Equal("F-Example Trading Ltd", result.ForeignID);
			Assert.Equal("1-Business", Assert.Single(result.GetSubResults()).ERPID);

			// FIRSTTOKEN asks for all records from the start. Each returned record carries a token
			// for asking again from that point.
			var changes = Account().GetChanges(SageStoDataWrapper.FIRSTTOKEN);
			var data = Assert.Single(changes.DataList);
			Assert.Equal("1", data.GetString("ID"));
			Assert.Equal("Example Tr", data.GetString("Name"));
			Assert.Equal("CAD", data.GetString("Currency"));
			// AccountType comes back as Customer even though the change never set it.
			Assert.Equal("Customer", data.GetString("AccountType"));
			var phones = (List<ERPData>)data.GetObject("phones");
			Assert.Equal("604", phones[0].GetString("areacode"));
			Assert.Equal("555-1234", phones[0].GetString("number"));

			// Nothing changed since the token of the last record.
			Assert.Empty(Account().GetChanges(data.Token).DataList);
		}

		[Fact]
		public void ATruncatedNameWithAnAmpersandIsLoggedAndCreated()
		{
			var result = Assert.Single(Execute(Account(), CreateChange("Smith & Sons Ltd")));

			Assert.Equal(ERPTransactionStatusEnum.Success, result.Status);
			// The log keeps the full name, untruncated and with its ampersand, in double quotes.
			Assert.Contains("\"Smith & Sons Ltd\"", File.ReadAllText(Path.ChangeExtension(_dataFile, ".log")));
		}

		[Fact]
		public void UpdateAndDeleteReachTheStoredAccountByItsLocalId()
		{
			// This is the only account created in the test, and the update and delete below
			// address it by local id 1.
			Execute(Account(), CreateChange("Old"));

			var update = new DataChange("account", ERPTransactionActionEnum.Update);
			update.ChangeList[SageStoDataWrapper.CHANGES_LOCALID] = "1";
			update.ChangeList["WebAddress"] = "www.example.com";
			var delete = new DataChange("account", ERPTransactionActionEnum.Delete);
			delete.ChangeList[SageStoDataWrapper.CHANGES_LOCALID] = "1";

			var updated = Execute(Account(), update);
			Assert.Equal(ERPTransactionStatusEnum.Success, updated[0].Status);
			Assert.Equal("www.example.com", Account().GetChanges(SageStoDataWrapper.FIRSTTOKEN).DataList[0].GetString("WebAddress"));

			var deleted = Execute(Account(), delete);
			Assert.Equal(ERPTransactionStatusEnum.Success, deleted[0].Status);
			// After the delete, the list from the first token is empty, so a deleted account is no
			// longer returned.
			Assert.Empty(Account().GetChanges(SageStoDataWrapper.FIRSTTOKEN).DataList);
		}

		[Fact]
		public void MissingAccountsFailWithoutStoppingTheBatch()
		{
			var update = new DataChange("account", ERPTransactionActionEnum.Update);
			update.ChangeList[SageStoDataWrapper.CHANGES_LOCALID] = "42";
			var delete = new DataChange("account", ERPTransactionActionEnum.Delete);
			delete.ChangeList[SageStoDataWrapper.CHANGES_LOCALID] = "42";

			// Both changes name id 42, which no account has. The update ends as Fail and the
			// delete as Error, and the delete still runs after the update fails.
			var results = Execute(Account(), update, delete);

			Assert.Equal(2, results.Length);
			Assert.Equal(ERPTransactionStatusEnum.Fail, results[0].Status);
			Assert.Equal("Company not found.", results[0].Message);
			Assert.Equal(ERPTransactionStatusEnum.Error, results[1].Status);
			Assert.Contains("No Company with ID \"42\"", results[1].Message);
			Assert.Contains("No Company with ID \"42\"", File.ReadAllText(Path.ChangeExtension(_dataFile, ".log")));
		}

		[Fact]
		public void ACreateWithoutForeignIdFailsWithoutStoppingTheBatch()
		{
			var noForeignId = CreateChange("First");
			// Removing the foreign id makes only this first change fail. The second create still
			// runs, and its account is the only one stored.
			noForeignId.ChangeList.Remove(SageStoDataWrapper.CHANGES_FOREIGNID);

			var results = Execute(Account(), noForeignId, CreateChange("Second"));

			Assert.Equal(2, results.Length);
			Assert.Equal(ERPTransactionStatusEnum.Error, results[0].Status);
			Assert.Equal("No foreign id was specified in the DataChange object.", results[0].Message);
			Assert.Equal(ERPTransactionStatusEnum.Success, results[1].Status);
			Assert.Equal("Second", Assert.Single(Account().GetChanges(SageStoDataWrapper.FIRSTTOKEN).DataList).GetString("Name"));
			// An empty token throws ArgumentNullException instead of being treated as the first
			// token. An entity name the factory does not know gives null.
			Assert.Throws<ArgumentNullException>(() => Account().GetChanges(""));
			Assert.Null(new EntityFactory().Create("admin", "secret", "Demo", "order"));
		}

		[Fact]
		public void ANestedSchemaCustomisationIsMergedOnce()
		{
			var schema = new XmlDocument();
			schema.LoadXml("<xsd:schema xmlns:xsd='http://www.w3.org/2001/XMLSchema'><xsd:element name='order'><xsd:complexType><xsd:sequence /></xsd:complexType></xsd:element></xsd:schema>");
			var customisation = new XmlDocument();
			customisation.LoadXml("<Customisations xmlns:xsd='http://www.w3.org/2001/XMLSchema'><order><xsd:element name='Lines'><xsd:complexType><xsd:sequence><xsd:element name='Sku' /></xsd:sequence></xsd:complexType></xsd:element></order></Customisations>");

			// Merges the Lines element under the order element. Each name must appear exactly
			// once, so neither Lines nor its nested Sku is copied twice.
			XMLHelper.MergeSchemaCustomisations(schema, customisation);

			Assert.Equal(1, schema.SelectNodes("//*[@name='Lines']").Count);
			Assert.Equal(1, schema.SelectNodes("//*[@name='Sku']").Count);
		}

		[Fact]
		public async Task PostMessageReturnsTheTargetsReply()
		{
			// The post runs on a worker task, so the test can give up after 20 seconds instead of
			// blocking without limit.
			var post = Task.Run(() => Sage.MINOVIO.WebServices.Framework.Messaging.PostMessage("GetCompany", LibraryInformation.GetLibraryInformation("admin", "secret", "Demo", "false"), "<Company ID=\"7\" />"));

			Assert.Same(post, await Task.WhenAny(post, Task.Delay(TimeSpan.FromSeconds(20))));
			var responses = new MessageResponseCollection(await post);
			// Company 7 does not exist, so the AddressBook target answers with exactly one error,
			// whose message is checked word for word.
			Assert.Equal(1, responses.ErrorCount);
			Assert.Equal("AddressBook", responses.Errors.Item(0).TargetId);
			Assert.Equal("No Company with ID \"7\".", responses.Errors.Item(0).Message);
		}

		[Fact]
		public void EachSentMessageIsTracedOnce()
		{
			// Counts the trace listeners before sending. Two sends may add at most one listener,
			// so a listener is not added for each message.
			var listeners = Trace.Listeners.Count;
			for (var i = 0; i < 2; i++)
			{
				Sage.MINOVIO.WebServices.Framework.Messaging.SendMessage("GetCompany", LibraryInformation.GetLibraryInformation("admin", "secret", "Demo", "false"), "<Company ID=\"7\" />");
			}

			Assert.InRange(Trace.Listeners.Count, listeners, listeners + 1);
		}
	}
}
