/*
 * Exposes a COM-visible launcher that a host calls with a task id and a set of data file numbers
 * to open the manage-REP window. It reads the company data folder from the CRE session, opens a
 * repository session on each needed file, and composes those repositories into services, the
 * helper and the view model. It then links the view model and window to each other, makes the host
 * process's main window the owner, and shows the window non-modally. Any exception during this
 * setup is reported in a message box rather than returned to the caller.
 */
using VelreLor.AccountingUI.Interfaces;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel;
using VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers;
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.AcctgInfrastructure.Services;
using Sage.Data.CRE;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// Launches the Manage REP window task.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ManageReceivableElectronicPayWindowLauncher")]
    [Guid("6BCEF07D-63DD-4D27-AD99-D26936DF2889")]
    public class ManageReceivableElectronicPayWindowLauncher : IManageReceivableElectronicPayWindowLauncher
    {
        /// <summary>
        /// Initializes interactions with the data sources and dialog boxes for the program. 
        /// </summary>
        /// <param name="taskID">The task to be launched.</param>
        /// <param name="cmmFileNum">Bank account file number.</param>
        /// <param name="araFileNum">AR cash receipt file number.</param>
        /// <param name="armFileNum">AR customer file number.</param>
        /// <param name="arsFileNum">AR contact file number.</param>
        /// <param name="jcmFileNum">JC job file number.</param>
        /// <param name="cncFileNum">Contract file number.</param>
        /// <param name="newARTFileNum">New AR transaction file number.</param>
        /// <param name="glmFileNum">GL account file number.</param>
        /// <param name="masterTXMFileNum">Master tax authority file number.</param>
        /// <param name="currentARTFileNum">Current year/period AR transaction file number.</param>
        /// <param name="newJCTFileNum">New JC transaction file number.</param>
        /// <param name="currentJCTFileNum">Current year/period JC transaction file number.</param>
        /// <param name="newGLTFileNum">New GL batch file number.</param>
        /// <param name="currentGLTFileNum">Current year/period GL batch file number.</param>
        /// <param name="activeCNTFileNum">Active contract file number.</param>
        /// <param name="registerCMTFileNum">Cash register file number.</param>
        /// <param name="endTaskNotifier">The IEndTaskNotifier implementation.</param>
        public void LaunchManageReceivableElectronicPayWindow(int taskID, int cmmFileNum, int araFileNum, int armFileNum, int arsFileNum, int jcmFileNum, int cncFileNum, int newARTFileNum, int glmFileNum, int masterTXMFileNum, int currentARTFileNum, int newJCTFileNum, int currentJCTFileNum, int newGLTFileNum, int currentGLTFileNum, int activeCNTFileNum, int registerCMTFileNum, IEndTaskNotifier endTaskNotifier)
        {
            // One try covers the whole setup: if opening any session or building any service
            // throws, its message is shown and the method returns normally, so the COM caller
            // never sees the error.
            try
            {
                // The CRE session supplies the company data folder that every OpenSession call
                // uses; each file number chooses a file within that folder.
                var cresession = CRESessionFactory.GetCRESession();
                var companyDataFolder = cresession.CompanyDataFolder;

                // This and the other repositories created with new stay open after the method
                // returns, for as long as the window uses them.
                var receivableElectronicPaymentRepository = new VelreLor.AcctgInfrastructure.Repositories.ARElectronicPaymentRepository();
                // araFileNum is shared by the electronic payment, deposit item, deposit, status,
                // distribution and activity repositories, each opening its own session on that
                // same file number.
                receivableElectronicPaymentRepository.OpenSession(companyDataFolder, araFileNum);

                // The bank account master repository stays open while the window is shown and is
                // disposed when it closes. The bank account service built from it keeps a
                // reference to it.
                var merchantaqccountRP = new VelreLor.Accounting.CMMasterRepository();
                {
                    merchantaqccountRP.OpenSession(companyDataFolder, cmmFileNum);

                    var depositItemRepository = new VelreLor.AcctgInfrastructure.Repositories.ARDepositItemRepository();
                    depositItemRepository.OpenSession(companyDataFolder, araFileNum);

                    var arDepositRepository = new VelreLor.AcctgInfrastructure.Repositories.ARDepositRepository();
                    arDepositRepository.OpenSession(companyDataFolder, araFileNum);
                    var depositService = new VelreLor.AccountingCore.Services.ARDepositService(arDepositRepository);

                    var spsFeeRepository = new VelreLor.AcctgInfrastructure.Repositories.SPSFeeRepository();
                    spsFeeRepository.OpenSession(companyDataFolder, 0);

                    var spsPaymentTypeRepository = new VelreLor.AcctgInfrastructure.Repositories.SPSPaymentTypeRepository();
                    spsPaymentTypeRepository.OpenSession(companyDataFolder, 0);

                    var merchantAccountRepository = new VelreLor.AcctgInfrastructure.Repositories.MerchantAccountRepository();
                    // Opened on cmmFileNum, the same file as the bank account master repository,
                    // but as a separate session.
                    merchantAccountRepository.OpenSession(companyDataFolder, cmmFileNum);
                    // The payment settings service gets this unit of work, while REPService below
                    // is given its own new RepositoryUnitOfWork, so the two do not share one
                    // instance.
                    var unitOfWorkCRE = new VelreLor.AcctgInfrastructure.Repositories.RepositoryUnitOfWork(companyDataFolder);
                    var spsPaymentSettingsCRE = new VelreLor.AccountingCore.Services.SagePaymentSettingsService(merchantAccountRepository, unitOfWorkCRE);

                    // Disposed when the window closes, like the bank account master repository,
                    // since the customer service built from it lives on with the window.
                    var customerMasterRP = new VelreLor.Accounting.ARMasterRepository();
                    {
                        customerMasterRP.OpenSession(companyDataFolder, armFileNum);

                        var arCustomerFieldsForSPSRepository = new VelreLor.AcctgInfrastructure.Repositories.ARCustomerFieldsForSPSRepository();
                        arCustomerFieldsForSPSRepository.OpenSession(companyDataFolder, armFileNum);

                        var arCustomerService = new VelreLor.AcctgInfrastructure.Services.ARCustomerService(customerMasterRP, arCustomerFieldsForSPSRepository);

                        var cmBankAcctService = new VelreLor.AcctgInfrastructure.Services.CMBankAccountService(merchantaqccountRP);

                        var speedPayService = new VelreLor.AcctgInfrastructure.Services.SPSService();

                        // REPService shares depositItemRepository with the cash receipt service
                        // built later, so both work through the same deposit item session.
                        var receivableElectronicPaymentCreditCardService = new VelreLor.AcctgInfrastructure.Services.REPService(receivableElectronicPaymentRepository, depositItemRepository, new VelreLor.AcctgInfrastructure.Repositories.RepositoryUnitOfWork(companyDataFolder));

                        var taskSecurityService = new VelreLor.AcctgInfrastructure.Services.TaskSecurityService();

                        var arCashReceiptBatchRepository = new ARBatchRepository();
                        // The batch, transaction and general settings repositories all open
                        // newARTFileNum; cresession.CompanyDataFolder here is the same value as
                        // companyDataFolder.
                        arCashReceiptBatchRepository.OpenSession(cresession.CompanyDataFolder, newARTFileNum);

                        var arTransactionRepository = new VelreLor.AcctgInfrastructure.Repositories.ARTransactionRepository();
                        arTransactionRepository.OpenSession(cresession.CompanyDataFolder, newARTFileNum);

                        var arStatusRepository = new ARStatusRepository();
                        arStatusRepository.OpenSession(companyDataFolder, araFileNum);

                        var arDistributionRepository = new ARDistributionRepository();
                        arDistributionRepository.OpenSession(companyDataFolder, araFileNum);

                        var arActivityRepository = new ARActivityRepository();
                        arActivityRepository.OpenSession(companyDataFolder, araFileNum);

                        var arTGeneralSettingsRepository = new ARTGeneralSettingsRepository();
                        arTGeneralSettingsRepository.OpenSession(companyDataFolder, newARTFileNum);
                        var arMProSettingsRepo = new ARMProcessingSettingsRepository();
                        arMProSettingsRepo.OpenSession(companyDataFolder, armFileNum);
                        var companyInfoService = new Sage.Business.CRE.CompanyInfoServices();
                        // Company info is read once, and this single instance is passed to the
                        // distribution service, the cash receipt service and the view model.
                        var companyInfo = companyInfoService.GetCompanyInfo();

                        var arMSettingsRepo = new ARMSettingsRepository();
                        arMSettingsRepo.OpenSession(companyDataFolder, armFileNum);
                        var arMSettingsService = new VelreLor.AcctgInfrastructure.Services.ARMSettingsService(arMSettingsRepo);
                        
                        // Combines the new AR batch repository with the processing settings opened
                        // on the customer file (armFileNum).
                        var arCashReceiptBatchService = new VelreLor.AcctgInfrastructure.Services.ARCashReceiptBatchService(arCashReceiptBatchRepository, arMProSettingsRepo);

                        // Takes raw file numbers instead of a repository. The same instance is
                        // shared by the distribution service, the cash receipt service and the
                        // view model.
                        var arglAccountService = new VelreLor.AcctgInfrastructure.Services.ARGLAccountService(armFileNum, glmFileNum);
                        var pervasiveTransactionFactory = new VelreLor.AcctgInfrastructure.Transactions.PervasiveTransactionFactory();
                        var arCashReceiptDistributionService = new VelreLor.AcctgInfrastructure.Services.ARCashReceiptDistributionService(arDistributionRepository, companyInfo, cmBankAcctService, arglAccountService);
                        var arCashReceiptTransactionService = new VelreLor.AcctgInfrastructure.Services.ARCashReceiptTransactionService(arTransactionRepository, arMSettingsService);

                        // Only the posting service receives the task id and the current-period,
                        // GL, JC, contract and cash register file numbers; the other services see
                        // just the files they were given above.
                        var arPostingService = new VelreLor.AcctgInfrastructure.Services.ARPostingService(taskID, armFileNum, masterTXMFileNum, newARTFileNum, currentARTFileNum, araFileNum, jcmFileNum, newJCTFileNum, currentJCTFileNum, glmFileNum, newGLTFileNum, currentGLTFileNum, activeCNTFileNum, cmmFileNum, registerCMTFileNum);

                        // Gathers the batch, distribution and transaction services with the raw
                        // repositories. arDepositRepository is the same instance already held by
                        // depositService, and depositItemRepository the one held by REPService, so
                        // these services act on shared sessions.
                        var arCashReceiptService = new VelreLor.AcctgInfrastructure.Services.ARCashReceiptService(arCashReceiptBatchService, arCashReceiptDistributionService, arCashReceiptTransactionService, arDepositRepository, depositItemRepository, arStatusRepository, arDistributionRepository, arActivityRepository, arTGeneralSettingsRepository, companyInfo, cmBankAcctService, arMSettingsService, arglAccountService, pervasiveTransactionFactory, arPostingService);

                        var arContactRepository = new VelreLor.AcctgInfrastructure.Repositories.ARContactRepository();
                        arContactRepository.OpenSession(companyDataFolder, arsFileNum);
                        var arContactService = new ARContactService(arContactRepository);

                        var jcJobDescriptionRepository = new VelreLor.AcctgInfrastructure.Repositories.JCJobDescriptionRepository();
                        jcJobDescriptionRepository.OpenSession(companyDataFolder, jcmFileNum);
                        var jcJobDescriptionService = new JCJobDescriptionService(jcJobDescriptionRepository);

                        var cnContractDescriptionRepository = new CNContractDescriptionRepository();
                        cnContractDescriptionRepository.OpenSession(companyDataFolder, cncFileNum);
                        var cnContractDescriptionService = new CNContractDescriptionService(cnContractDescriptionRepository);

                        // One MessagePresentation instance is shared by the helper and the view
                        // model.
                        var msgPresent = new Utilities.MessagePresentation();
                        var SPSAndREPHelper = new SPSAndREPHelper(spsPaymentSettingsCRE, speedPayService, receivableElectronicPaymentCreditCardService, cmBankAcctService, arCustomerService, msgPresent);
                        // Set before the helper is handed to the view model, so it is in place
                        // before any view model code can use it.
                        SPSAndREPHelper.GLFileNum = glmFileNum;

                        var viewModel = new ManageREPViewModel(
                            depositService,
                            spsPaymentSettingsCRE,
                            arCustomerService,
                            cmBankAcctService,
                            speedPayService,
                            receivableElectronicPaymentCreditCardService,
                            taskSecurityService,
                            arCashReceiptService,
                            arContactService,
                            jcJobDescriptionService,
                            cnContractDescriptionService,
                            SPSAndREPHelper, msgPresent, companyInfo, arglAccountService
                        );
                        // The host's notifier goes to the window, so the host decides whether the
                        // window may close.
                        var view = new ManageReceivableElectronicPayWindow(viewModel, endTaskNotifier);

                        // Gives the view model the window, which implements
                        // IManageREPViewModelView, so it can call CloseWindow and ShowHelp.
                        viewModel.View = view;

                        // The main window handle of the current process, that is, the host's
                        // window. Setting it as Owner keeps the WPF window above that window and
                        // minimizes it along with it.
                        IntPtr Handle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                        WindowInteropHelper helper = new WindowInteropHelper(view);
                        helper.Owner = Handle;

                        // Subscribed before Show so it is in place for any close. Closed fires
                        // only after Window_Closing has let the close go ahead, so these disposals
                        // follow the notifier's EndTask.
                        view.Closed += (s, e) => { customerMasterRP.Dispose(); merchantaqccountRP.Dispose(); };

                        // Show does not block, so the method returns while the window is still
                        // open and its repositories stay open.
                        view.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
