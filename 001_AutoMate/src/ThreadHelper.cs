/*
 * Marks duplicate items in a list according to which fields a Condition enables. Run first counts
 * the enabled fields. It then compares each unmarked item with every other unmarked item, and sets
 * Duplicate on the second item of a pair when all enabled fields are equal. Both the list and the
 * condition must be non-null before Run is called, and Run's only output is the Duplicate flag it
 * sets.
 */
using Microsoft.Office.Interop.Outlook;
using System.Collections;
using System.Data.SqlClient;

namespace AutoMate
{
    public class ThreadHelper
    {
        ArrayList dupitems;

        private DataModel.Condition _condition = null;
        public ThreadHelper(ArrayList dupitems, DataModel.Condition condition)
        {
            this.dupitems = dupitems;
            _condition = condition;
        }

        public ArrayList DuplicateItems
        {
            get { return dupitems; }
            set { dupitems = value; }
        }
        public void Run()
        {
            // clausetotal counts the enabled fields, from 0 to 7. A pair counts as a duplicate
            // only when hits reaches this total, so every enabled field must agree, not just some
            // of them.
            int clausetotal = 0;

            if (_condition.DupSenderName)
                clausetotal++;
            if (_condition.DupSendTime)
                clausetotal++;
            if (_condition.DupReceiveTime)
                clausetotal++;
            if (_condition.DupSubject)
                clausetotal++;
            if (_condition.DupMessageBody)
                clausetotal++;
            if (_condition.DupRecipients)
                clausetotal++;
            if (_condition.DupMessageID)
                clausetotal++;

            // Example: with items A, B and C where A and C agree, the pass for i = 0 marks C, so
            // the first occurrence stays unmarked and later copies are marked. An item already
            // marked is skipped both as i and as j, which makes the pass quadratic in the list
            // size.
            for (int i = 0; i < dupitems.Count; i++)
            {
                DuplicateItem item = (DuplicateItem)dupitems[i];
                if (!item.Duplicate)
                {
                    for (int j = 0; j < dupitems.Count; j++)
                    {
                        if (i != j)
                        {
                            // hits starts again at zero for each pair, so counts from one
                            // comparison never carry into the next.
                            int hits = 0;

                            DuplicateItem nextitem = (DuplicateItem)dupitems[j];
                            if (!nextitem.Duplicate)
                            {
                                if (_condition.DupSenderName)
                                {
                                    if (item.SenderName == nextitem.SenderName)
                                        hits++;
                                }

                                if (_condition.DupSubject)
                                {
                                    if (item.Subject == nextitem.Subject)
                                        hits++;
                                }

                                if (_condition.DupSendTime)
                                {
                                    if (item.ClientSubmitTime == nextitem.ClientSubmitTime)
                                        hits++;
                                }

                                if (_condition.DupReceiveTime)
                                {
                                    if (item.MessageDeliveryTime == nextitem.MessageDeliveryTime)
                                        hits++;
                                }

                                if (_condition.DupMessageBody)
                                {
                                    if (item.MessageChecksum == nextitem.MessageChecksum)
                                        hits++;
                                }

                                if (_condition.DupMessageID)
                                {
                                    if (item.MessageId == nextitem.MessageId)
                                        hits++;
                                }

                                if (_condition.DupRecipients)
                                {
                                    if (item.Recipients == nextitem.Recipients)
                                        hits++;
                                }



                                // With no fields enabled, clausetotal and hits are both 0, so the
                                // first item marks every other item in the list.
                                if (hits == clausetotal)
                                    nextitem.Duplicate = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
